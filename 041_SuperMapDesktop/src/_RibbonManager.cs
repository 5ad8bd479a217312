/*
 * Finds and counts ribbon commands for a Janus Ribbon, working from two views of the same menu:
 * the XML ribbon description held by the active work environment, and the live Janus tabs, groups
 * and commands built from it. The integer indexer walks the XML tree in depth-first order with a
 * shared running counter until the counter reaches the requested position. It then maps the XML
 * node to its built tab, building that tab first if needed, and searches the built controls for
 * the one whose XMLElements is that same node. The Type indexer searches the built controls
 * directly, building only tabs that report containing the type, then tries active contextual tabs
 * and the control box menu. Every lookup catches exceptions, writes the stack trace to the
 * application output and returns null.
 */
using System;
using System.Linq;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Ribbon 控件管理器
	/// </summary>
	internal class _RibbonManager : IRibbonManager
	{
        /// <summary>
        /// The Janus ribbon whose tabs, contextual tabs and control box menu every lookup here
        /// searches.
        /// </summary>
        private Janus.Windows.Ribbon.Ribbon m_ribbon;
        /// <summary>
        /// Wrapper over the ribbon's own Tabs collection, created once in the constructor; Tabs
        /// returns its contents.
        /// </summary>
        private _RibbonTabCollection m_tabs;

        /// <summary>
        /// The ribbon must be non-null, since its Tabs collection is read here.
        /// </summary>
        internal _RibbonManager(Janus.Windows.Ribbon.Ribbon ribbon)
		{
			this.m_ribbon = ribbon;
            m_tabs = new _RibbonTabCollection(ribbon.Tabs);
		}

        /// <summary>
        /// 通过索引获取菜单项目
        /// </summary>
        /// <param name="index"></param>
        public IBaseItem this[int index]
        {
            // Positions are zero-based and follow the XML order: tab, then group, then the group's
            // dialog box launcher, then its commands depth first.
            get
            {
                IBaseItem item = null;
                try
                {
                    // The counter starts at -1 so the first counted element becomes 0; it is
                    // shared by reference with GetItem so nested levels continue one numbering.
                    int count = -1;
                    XMLCommandBase ctrlBase = null;
                    // A negative index skips the search, so the result is null.
                    if (index > -1)
                    {
                        // Positions come from the loaded XML description, not from the built
                        // controls, so unbuilt tabs still take part in the numbering.
                        var environment = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
                        if (environment != null
                            && environment.IsLoadded
                            && environment.PluginInfos.ApplicationRibbon != null)
                        {
                            foreach (XMLRibbonTab xmlTab in environment.PluginInfos.ApplicationRibbon.Tabs)
                            {
                                foreach (XMLRibbonGroup xmlGroup in xmlTab.Items)
                                {
                                    // A group's dialog box launcher takes a position before the
                                    // group's commands. Example: a group with a launcher and two
                                    // buttons gives the launcher 0 and the buttons 1 and 2.
                                    if (xmlGroup.DialogBoxLauncher != null)
                                    {
                                        count++;
                                        if (count == index)
                                        {
                                            ctrlBase = xmlGroup.DialogBoxLauncher;
                                            break;
                                        }
                                    }
                                    // Counts the group's XML commands, continuing from the
                                    // launcher's position; a null result means the index lies
                                    // beyond this group and the counter has advanced past it.
                                    ctrlBase = GetItem(xmlGroup.Items, index, ref count);
                                    if (ctrlBase != null)
                                    {
                                        break;
                                    }
                                }
                                // Stops the tab loop too, so the counter is not advanced past the
                                // match.
                                if (ctrlBase != null)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // The XML node is found; now the built control that was created from it is
                    // located.
                    if (ctrlBase != null)
                    {
                        var xmlTab = ctrlBase.FindRibbonTab();
                        var mTab = GetRibbonTab(xmlTab);
                        // A tab is built on demand, so its controls may not exist yet; building it
                        // first lets the XMLElements comparison below find them.
                        if (mTab != null && !mTab.BuildFinished)
                        {
                            mTab.Build();
                        }

                        if (mTab != null)
                        {
                            // Returns null when the matching control does not implement IBaseItem.
                            item = GetRibbonCommand(mTab, ctrlBase) as IBaseItem;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and the property returns whatever was found so far,
                    // usually null.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return item;
            }
        }

		/// <summary>
		/// 通过命令类型获取菜单项目。比较快，建议使用此方法。
		/// </summary>
		/// <param name="ctrlActionType"></param>
		/// <returns></returns>
        public IBaseItem this[Type ctrlActionType]
		{
			// Matching is by exact runtime type of each control's CtrlAction; subclasses of the
			// requested type do not match.
			get
			{
                IBaseItem baseItem = null;

				try
				{
                    // Main tabs are searched first, in ribbon order, and the first match wins.
                    foreach (RibbonTab ribbonTab in m_ribbon.Tabs)
                    {
                        _RibbonTab ribbonTab1 = ribbonTab as _RibbonTab;
                        // An unbuilt tab is built only if it reports containing the type, which
                        // avoids building every tab just to search it.
                        if (ribbonTab1 != null && !ribbonTab1.BuildFinished)
                        {
                            if (!ribbonTab1.Contains(ctrlActionType))
                            {
                                continue;
                            }
                            ribbonTab1.Build();
                        }

                        // A group can match by its own CtrlAction before its commands are
                        // searched.
                        foreach (RibbonGroup ribbonGroup in ribbonTab.Groups)
                        {
                            _RibbonGroup _RibbonGroup = ribbonGroup as _RibbonGroup;
                            // Checking the group before its commands means a group and a command
                            // sharing the same action type resolve to the group.
                            if (_RibbonGroup.CtrlAction != null && _RibbonGroup.CtrlAction.GetType() == ctrlActionType)
                            {
                                baseItem = _RibbonGroup as IBaseItem;
                                break;
                            }

                            // Searches the group's commands recursively, including boxes,
                            // dropdowns and galleries.
                            baseItem = GetItemByType(ribbonGroup.Commands, ctrlActionType);
                            if (baseItem != null)
                            {
                                break;
                            }
                        }

                        if (baseItem != null)
                        {
                            break;
                        }
                    }

                    // Contextual tabs are searched only when no main tab matched.
                    if (baseItem == null)
                    {
                        // Only active contextual tab sets and, inside them, only visible tabs are
                        // searched; these are not built here, unlike the main tabs.
                        foreach (RibbonContextualTab contextualTab in m_ribbon.ContextualTabs)
                        {
                            if (contextualTab.Active)
                            {
                                foreach (RibbonTab contextTab in contextualTab.Tabs)
                                {
                                    if (contextTab.Visible)
                                    {
                                        foreach (RibbonGroup ribbonGroup in contextTab.Groups)
                                        {
                                            _RibbonGroup _RibbonGroup = ribbonGroup as _RibbonGroup;
                                            if (_RibbonGroup.CtrlAction != null && _RibbonGroup.CtrlAction.GetType() == ctrlActionType)
                                            {
                                                baseItem = _RibbonGroup as IBaseItem;
                                                break;
                                            }
                                            baseItem = GetItemByType(ribbonGroup.Commands, ctrlActionType);
                                            if (baseItem != null)
                                            {
                                                break;
                                            }
                                        }

                                        if (baseItem != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            if (baseItem != null)
                            {
                                break;
                            }
                        }

                        // The control box menu's left commands are the last place searched.
                        if (baseItem == null)
                        {
                            baseItem = GetItemByType(m_ribbon.ControlBoxMenu.LeftCommands, ctrlActionType);
                        }
                    }
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return baseItem;
			}
		}

		/// <summary>
		/// 集合数量
		/// </summary>
		public int Count
		{
			// Sums counts from the XML description of the active environment; if none is loaded
			// the result is 0.
			get
			{
				int count = 0;
                var environment = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
                if (environment != null
                    && environment.IsLoadded
                    && environment.PluginInfos.ApplicationRibbon != null)
				{
                    // Each tab contributes the number reported by its own GetCommandsCount.
                    foreach (XMLRibbonTab xmlTab in environment.PluginInfos.ApplicationRibbon.Tabs)
                    {
                        count += xmlTab.GetCommandsCount();
                    }
				}

				return count;
			}
		}

		/// <summary>
		/// 选项卡集合
		/// </summary>
        public IRibbonTab[] Tabs
		{
			get
			{
				// Returns an array built from the collection on each call.
				return m_tabs.ToArray();
			}
		}

        /// <summary>
        /// 通过Type获取2级菜单项
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="ctrlActionType"></param>
        /// <returns></returns>
        private IBaseItem GetItemByType(CommandCollection collection, Type ctrlActionType)
        {
            // Searches a command collection depth first and returns the first control whose
            // CtrlAction has exactly the given type, or null.
            IBaseItem baseItem = null;

            try
            {
                // At the start of each pass baseItem is always null, because the loop breaks as
                // soon as it is set.
                foreach (CommandBase commandBase in collection)
                {
                    // A box is only a container: its own action is not compared, only its
                    // children.
                    if (commandBase is _BoxItem)
                    {
                        baseItem = GetItemByType((commandBase as _BoxItem).Commands, ctrlActionType);
                    }
                    else if (commandBase is _ButtonDropdown)
                    {
                        // A dropdown matches by its own action first; only if it does not match
                        // are its child commands searched.
                        var dropDown = commandBase as IBaseItem;
                        if (dropDown != null && dropDown.CtrlAction != null && dropDown.CtrlAction.GetType() == ctrlActionType)
                        {
                            baseItem = dropDown;
                        }
                        else
                        {
                            baseItem = GetItemByType((commandBase as _ButtonDropdown).Commands, ctrlActionType);
                        }
                    }
                    else if (commandBase is _Gallery)
                    {
                        // Gallery button items are checked before the gallery's regular commands.
                        var gallery = commandBase as _Gallery;

                        foreach (var galleryItem in gallery.GalleryItems)
                        {
                            if (galleryItem is _ButtonGallery)
                            {
                                var galleryItemButton = galleryItem as IBaseItem;
                                if (galleryItemButton != null && galleryItemButton.CtrlAction != null &&
                                    galleryItemButton.CtrlAction.GetType() == ctrlActionType)
                                {
                                    baseItem = galleryItemButton;
                                    break;
                                }
                            }
                        }
                        // The gallery's commands are searched only when none of its button items
                        // matched.
                        if (baseItem == null)
                        {
                            baseItem = GetItemByType(gallery.Commands, ctrlActionType);
                        }


                    }
                    else
                    {
                        // Any other control matches only if it implements IBaseItem with a
                        // non-null action of the exact type.
                        IBaseItem findItem = commandBase as IBaseItem;
                        if (findItem != null && findItem.CtrlAction != null &&
                            findItem.CtrlAction.GetType() == ctrlActionType)
                        {
                            baseItem = findItem;
                        }
                    }

                    // Stops at the first match so earlier items win over later ones.
                    if (baseItem != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return baseItem;
        }

        /// <summary>
        /// Same walk as GetItemByType, but matches the item ID, ignoring case under the current
        /// culture, and requires a non-null CtrlAction.
        /// </summary>
        private IBaseItem GetItemByID(CommandCollection collection, string id)
        {
            IBaseItem baseItem = null;

            try
            {
                foreach (CommandBase commandBase in collection)
                {
                    if (commandBase is _BoxItem)
                    {
                        baseItem = GetItemByID((commandBase as _BoxItem).Commands, id);
                    }
                    else if (commandBase is _ButtonDropdown)
                    {
                        var dropDown = commandBase as IButtonDropDown;
                        // A dropdown with a matching ID is returned instead of any child with the
                        // same ID.
                        if (dropDown.CtrlAction != null && string.Equals(dropDown.ID, id, StringComparison.CurrentCultureIgnoreCase))
                        {
                            baseItem = dropDown;
                        }
                        else
                        {
                            baseItem = GetItemByID((commandBase as _ButtonDropdown).Commands, id);
                        }
                    }
                    else if (commandBase is _Gallery)
                    {
                        var gallery = commandBase as _Gallery;
                        foreach (var galleryItem in gallery.GalleryItems)
                        {
                            if (galleryItem is _ButtonGallery)
                            {
                                var galleryItemButton = galleryItem as IBaseItem;
                                // Gallery button items are compared before the gallery's own
                                // commands are searched.
                                if (galleryItemButton.CtrlAction != null && string.Equals(galleryItemButton.ID, id, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    baseItem = galleryItemButton;
                                    break;
                                }
                            }
                        }
                        if (baseItem == null)
                        {
                            baseItem = GetItemByID(gallery.Commands, id);
                        }
                    }
                    else
                    {
                        var findItem = commandBase as IBaseItem;
                        if (findItem.CtrlAction != null && string.Equals(findItem.ID, id, StringComparison.CurrentCultureIgnoreCase))
                        {
                            baseItem = findItem;
                        }
                    }

                    if (baseItem != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return baseItem;
        }

        /// <summary>
        /// Counts built controls in the same order as the XML version below, sharing the counter by
        /// reference, and returns the control whose position equals the index.
        /// </summary>
        private IBaseItem GetItem(CommandCollection collection, int index, ref int count)
        {
            IBaseItem baseItem = null;

            try
            {
                foreach (CommandBase commandBase in collection)
                {
                    // Boxes take no position themselves; their children continue the numbering.
                    if (commandBase is _BoxItem)
                    {
                        baseItem = GetItem((commandBase as _BoxItem).Commands, index, ref count);
                    }
                    else if (commandBase is _ButtonDropdown)
                    {
                        // A dropdown takes a position, then its children follow. Example: with
                        // count at 3, the dropdown becomes 4 and its first child 5.
                        count += 1;
                        if (count == index)
                        {
                            baseItem = commandBase as IBaseItem;
                        }
                        if (baseItem == null)
                        {
                            baseItem = GetItem((commandBase as _ButtonDropdown).Commands, index, ref count);
                        }
                    }
                    else if (commandBase is _Gallery)
                    {
                        var gallery = commandBase as _Gallery;
                        foreach (var galleryItem in gallery.GalleryItems)
                        {
                            if (galleryItem is _ButtonGallery)
                            {
                                // Only gallery button items take positions; other gallery items
                                // are not counted.
                                count += 1;
                                if (count == index)
                                {
                                    baseItem = galleryItem as IBaseItem;
                                    break;
                                }
                            }
                        }
                        if (baseItem == null)
                        {
                            baseItem = GetItem(gallery.Commands, index, ref count);
                        }
                    }
                    else
                    {
                        // Every other control takes exactly one position.
                        count += 1;
                        if (count == index)
                        {
                            baseItem = commandBase as IBaseItem;
                        }
                    }

                    // A match ends the loop; otherwise the counter keeps its advanced value for
                    // the caller's next collection.
                    if (baseItem != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return baseItem;
        }

        /// <summary>
        /// XML counterpart of GetItem, used by the integer indexer: walks the XML commands depth
        /// first with the shared counter and returns the XML node at the requested position.
        /// </summary>
        private XMLRibbonCommand GetItem(XMLRibbonCommandCollection collection, int index, ref int count)
        {
            XMLRibbonCommand baseItem = null;

            try
            {
                foreach (XMLRibbonCommand commandBase in collection)
                {
                    // An XML box is not counted; its items continue the numbering.
                    if (commandBase is XMLRibbonBox)
                    {
                        baseItem = GetItem((commandBase as XMLRibbonBox).Items, index, ref count);
                    }
                    else if (commandBase is XMLRibbonButtonDropdown)
                    {
                        count += 1;
                        if (count == index)
                        {
                            baseItem = commandBase;
                        }
                        if (baseItem == null)
                        {
                            baseItem = GetItem((commandBase as XMLRibbonButtonDropdown).Items, index, ref count);
                        }
                    }
                    else if (commandBase is XMLRibbonGallery)
                    {
                        var gallery = commandBase as XMLRibbonGallery;
                        // Every item in every non-empty gallery item group takes a position,
                        // before the gallery's own items. Example: groups of 2 and 1 items after
                        // count 5 take 6, 7 and 8.
                        foreach (XMLRibbonGalleryItemGroup groupItem in gallery.ItemGroups)
                        {
                            if (groupItem != null && groupItem.Items.Count > 0)
                            {
                                foreach (XMLRibbonGalleryItem galleryItem in groupItem.Items)
                                {
                                    count += 1;
                                    if (count == index)
                                    {
                                        baseItem = galleryItem;
                                        break;
                                    }
                                }
                            }
                            if (baseItem != null)
                            {
                                break;
                            }
                        }

                        if (baseItem == null)
                        {
                            // The gallery's remaining items are counted only when no group item
                            // matched.
                            baseItem = GetItem(gallery.Items, index, ref count);
                        }
                    }
                    else
                    {
                        count += 1;
                        if (count == index)
                        {
                            baseItem = commandBase;
                        }
                    }

                    if (baseItem != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return baseItem;
        }

        /// <summary>
        /// Maps an XML tab to its built tab: main tabs when FormClassName is empty, otherwise tabs
        /// of the contextual tab set keyed by the resolved form class.
        /// </summary>
        private _RibbonTab GetRibbonTab(XMLRibbonTab xmlRibbonTab)
        {
            _RibbonTab ribbonTab = null;

            try
            {
                // Tabs with no form class live in the main ribbon and are matched by reference to
                // their XMLRibbonTab.
                if (string.IsNullOrEmpty(xmlRibbonTab.FormClassName))
                {
                    for (int i = 0; i < m_ribbon.Tabs.Count; i++)
                    {
                        var mTab = m_ribbon.Tabs[i] as _RibbonTab;
                        if (mTab != null && mTab.XMLRibbonTab == xmlRibbonTab)
                        {
                            ribbonTab = mTab;
                            break;
                        }
                    }
                }
                else
                {
                    // The form class name is resolved through XMLRibbon before use as the
                    // contextual tab key; if it resolves to empty or is not a key, the result is
                    // null.
                    string formClass = XMLRibbon.GetRealFormClass(xmlRibbonTab.FormClassName);
                    if (!string.IsNullOrEmpty(formClass) && m_ribbon.ContextualTabs.Contains(formClass))
                    {
                        var xmlContextTab = m_ribbon.ContextualTabs[formClass];
                        if (xmlContextTab != null)
                        {
                            for (int i = 0; i < xmlContextTab.Tabs.Count; i++)
                            {
                                var xmlContextRibbonTab = xmlContextTab.Tabs[i] as _RibbonTab;
                                if (xmlContextRibbonTab != null && xmlContextRibbonTab.XMLRibbonTab == xmlRibbonTab)
                                {
                                    ribbonTab = xmlContextRibbonTab;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return ribbonTab;
        }

        /// <summary>
        /// Searches the groups of a built tab in order and returns the first control whose
        /// XMLElements is the given XML node.
        /// </summary>
        private CommandBase GetRibbonCommand(RibbonTab ribbonTab, XMLCommandBase xmlBase)
        {
            CommandBase commandBase = null;

            try
            {
                // Each group is passed to the CommandBase overload, which handles _RibbonGroup and
                // recurses into its commands.
                for (int i = 0; i < ribbonTab.Groups.Count; i++)
                {
                    var ribbonGroup = ribbonTab.Groups[i] as _RibbonGroup;
                    var item = GetRibbonCommand(ribbonGroup, xmlBase);
                    if (item != null)
                    {
                        commandBase = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return commandBase;
        }

        /// <summary>
        /// Dispatches on control kind, compares XMLElements by reference, and recurses into
        /// container children; an unlisted kind yields null.
        /// </summary>
        private CommandBase GetRibbonCommand(CommandBase commandBase, XMLCommandBase xmlBase)
        {
            CommandBase findCommandBase = null;
            if (commandBase is _RibbonGroup)
            {
                var ribbonGroup = commandBase as _RibbonGroup;
                // A container that is itself the node is returned before its children are
                // searched.
                if (ribbonGroup.XMLElements == xmlBase)
                {
                    findCommandBase = ribbonGroup;
                }
                else
                {
                    findCommandBase = GetRibbonCommand(ribbonGroup.Commands, xmlBase);
                }
            }
            else if (commandBase is _BoxItem)
            {
                var boxItem = commandBase as _BoxItem;
                if (boxItem.XMLElements == xmlBase)
                {
                    findCommandBase = boxItem;
                }
                else
                {
                    findCommandBase = GetRibbonCommand(boxItem.Commands, xmlBase);
                }
            }
            else if (commandBase is _Gallery)
            {
                var gallery = commandBase as _Gallery;
                if (gallery.XMLElements == xmlBase)
                {
                    findCommandBase = gallery;
                }
                else
                {
                    // Gallery sub items are searched before the gallery items themselves.
                    findCommandBase = GetRibbonCommand(gallery.SubItems, xmlBase);
                    if (findCommandBase == null)
                    {
                        for (int i = 0; i < gallery.GalleryItems.Count; i++)
                        {
                            var galleryItem = gallery.GalleryItems[i];
                            findCommandBase = GetRibbonCommand(galleryItem, xmlBase);
                            if (findCommandBase != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else if (commandBase is _Button ||
                    commandBase is _CheckBox ||
                    commandBase is _ColorButton ||
                    commandBase is _Label ||
                    commandBase is _Separator ||
                    commandBase is _TextBox ||
                    commandBase is _IntegerUpDown ||
                    commandBase is _GalleryItem ||
                    commandBase is _GalleryItemGroup ||
                    commandBase is _BackstageTab ||
                    commandBase is _BackstageTabButtonDropdown)
            {
                // These kinds have no children, so only their own XMLElements is compared.
                var item = commandBase as IChangeItemByXml;
                if (item.XMLElements == xmlBase)
                {
                    findCommandBase = commandBase;
                }
            }
            else if (commandBase is _ComboBox)
            {
                var comboBox = commandBase as _ComboBox;
                if (comboBox.XMLElements == xmlBase)
                {
                    findCommandBase = comboBox;
                }
                else if (xmlBase is XMLRibbonComboBoxItem)
                {
                    // An XML combo box item resolves to its owning combo box, so a combo item
                    // position yields the combo box control.
                    var item = GetRibbonCommand(commandBase, (xmlBase as XMLRibbonComboBoxItem).RibbonComboBox);
                    findCommandBase = item;
                }
            }
            else if (commandBase is _ButtonDropdown)
            {
                var buttonDropdown = commandBase as _ButtonDropdown;
                if (buttonDropdown.XMLElements == xmlBase)
                {
                    findCommandBase = buttonDropdown;
                }
                else
                {
                    var item = GetRibbonCommand(buttonDropdown.Commands, xmlBase);
                    if (item != null)
                    {
                        findCommandBase = item;
                    }
                }
            }

            return findCommandBase;
        }

        /// <summary>
        /// Tries each command in order and returns the first non-null match.
        /// </summary>
        private CommandBase GetRibbonCommand(CommandCollection commands, XMLCommandBase xmlBase)
        {
            CommandBase commandBase = null;
            for (int i = 0; i < commands.Count; i++)
            {
                var item = commands[i];
                commandBase = GetRibbonCommand(item, xmlBase);
                if (commandBase != null)
                {
                    break;
                }
            }

            return commandBase;
        }

        /// <summary>
        /// 选中的选项卡
        /// </summary>
        public IRibbonTab SelectedTab
        {
            // Returns null when the selected tab does not implement IRibbonTab.
            get
            {
                return this.m_ribbon.SelectedTab as IRibbonTab;
            }
            set
            {
                // A value that is not a RibbonTab sets the selection to null.
                this.m_ribbon.SelectedTab = value as RibbonTab;
            }
        }

        /// <summary>
        /// 获取指定MDI窗口关联的选项卡
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public IRibbonTab[] GetMdiFormTabs(IForm form)
        {
            // Returns null when the form is not a FormBaseChild, is not in the form manager, or
            // has no tabs collection.
            IRibbonTab[] tabs = null;
            try
            {
                // Only child MDI forms carry their own ribbon tabs.
                if (form is FormBaseChild)
                {
                    IFormManager manager = Application.ActiveApplication.MainForm.FormManager;
                    for (int i = 0; i < manager.Count; i++)
                    {
                        // The form is matched by reference against each managed form.
                        if (manager[i] == form)
                        {
                            _RibbonTabCollection ribbonTabs = (manager[i] as FormBaseChild).Tabs;
                            // A null tabs collection ends the search and leaves the result null.
                            if (ribbonTabs == null)
                            {
                                break;
                            }
                            tabs = ribbonTabs.ToArray();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tabs;
        }

        /// <summary>
        /// Adds to count the number of positions the collection occupies under the same rules as
        /// the built-control GetItem, so both agree on numbering.
        /// </summary>
        private void GetCount(CommandCollection collection, ref int count)
        {
            try
            {
                foreach (CommandBase commandBase in collection)
                {
                    if (commandBase is _BoxItem)
                    {
                        GetCount((commandBase as _BoxItem).Commands, ref count);
                    }
                    else if (commandBase is _ButtonDropdown)
                    {
                        // A dropdown counts once for itself, then its children are added.
                        count += 1;
                        GetCount((commandBase as _ButtonDropdown).Commands, ref count);
                    }
                    else if (commandBase is _Gallery)
                    {
                        var gallery = commandBase as _Gallery;
                        // Only gallery button items are counted, then the gallery's commands.
                        foreach (var galleryItem in gallery.GalleryItems)
                        {
                            if (galleryItem is _ButtonGallery)
                            {
                                count += 1;
                            }
                        }
                        GetCount(gallery.Commands, ref count);
                    }
                    else
                    {
                        // Every other control adds exactly one.
                        count += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
