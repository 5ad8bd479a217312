/*
 * Provides an editor for a work environment's ribbon and start-menu layout. It has three parts: a
 * tree of customizable items, a property grid for the selected item, and a live preview ribbon.
 * LoadWorkEnvironment builds a design-mode copy of the environment and hands it to both the tree
 * and UILoad, which fills the preview ribbon. Tree creations, removals and property edits are then
 * mirrored onto the preview. Each preview command is found by matching its XMLElements reference
 * against the edited XML object. The matched command's bounds go into DrawRect, which the ribbon's
 * paint handler outlines in red. OK and Apply call SaveChange, Save As writes each plugin
 * configuration into a new folder, and LoadWorkEnvironment must have run before any of these.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using SuperMap;
using SuperMap.Desktop.Properties;
using System.Drawing;
using System.Xml;
using System.IO;
using static SuperMap.Desktop.CommonToolkit;
using Janus.Windows.UI;
using Janus.Windows.Common;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Every edit goes to the working copy m_workEnvironment and its preview. Nothing is committed
    /// until the OK, Apply or Save As handlers call SaveChange.
    /// </summary>
    internal class _FormCustomize : Form
    {
        /// <summary>
        /// A zero-sized rectangle that stands for "no highlight". m_ribbon_Paint draws nothing
        /// unless DrawRect has a positive width and height, so assigning this clears the red
        /// outline on the next repaint.
        /// </summary>
        private static readonly Rectangle RectangleEmpty = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Left-hand tree of editable items. Its AfterSelect, NodeCreated and NodeRemoving events
        /// drive all preview updates, and it is disposed and set to null in
        /// _FormCustomize_FormClosed.
        /// </summary>
        private _CustomizeTreeControl m_uiPluginsTreeControl;
        /// <summary>
        /// Property grid bound to the selected tree node. Its PropertyValueChanged event refreshes
        /// the matching preview command.
        /// </summary>
        private _PropertiesControl m_propertiesControl;
        /// <summary>
        /// Builds the preview ribbon content from the working environment. It is bound to m_ribbon
        /// in the constructor, so it always fills this form's ribbon and never the main window's.
        /// </summary>
        private UILoad m_uiLoad;
        /// <summary>
        /// Held so the icon assigned to the form can be disposed in _FormCustomize_FormClosed.
        /// </summary>
        private Icon m_customizeIcon = null;
        
        /// <summary>
        /// Environment built from the working copy after the last successful Apply. It stays null
        /// until Apply's saves both complete without throwing.
        /// </summary>
        private WorkEnvironment m_appliedWorkEnvironment;

        public WorkEnvironment AppliedWorkEnvironment
        {
            // Returns null before the first successful Apply, and after a Cancel it still holds
            // the last applied snapshot.
            get { return m_appliedWorkEnvironment; }
        }
        /// <summary>
        /// Working copy built in LoadWorkEnvironment with IsDesigning set. It is null until that
        /// call, and the OK, Apply and Save As handlers all dereference it.
        /// </summary>
        private WorkEnvironment m_workEnvironment;

        public WorkEnvironment WorkEnvironment
        {
            get { return m_workEnvironment; }
        }
        private bool m_changed;

        /// <summary>
        /// Tracks unsaved edits and mirrors the flag onto the Apply button's Enabled state. Node
        /// creation, node removal and property edits set it to true in finally blocks, so it
        /// becomes true even when mirroring fails; Apply resets it to false.
        /// </summary>
        internal bool Changed
        {
            get { return m_changed; }
            set
            {
                m_changed = value;
                // Touches a designer control, so the setter can only run after
                // InitializeComponent.
                m_buttonApply.Enabled = value;
            }
        }
        private Rectangle m_drawRect;

        /// <summary>
        /// Outline drawn on the preview ribbon. Setting it does not repaint; callers follow it with
        /// m_ribbon.Refresh, or the outline appears on the next paint.
        /// </summary>
        internal Rectangle DrawRect
        {
            get { return m_drawRect; }
            set { m_drawRect = value; }
        }
        /// <summary>
        /// Exposes the preview ribbon, which is the same instance given to UILoad.
        /// </summary>
        public Ribbon Ribbon
        {
            get { return m_ribbon; }
        }

        /// <summary>
        /// The order of steps matters here. InitializeComponent creates the controls that
        /// InitializeResources and the Changed setter touch, and UILoad needs m_ribbon to exist.
        /// </summary>
        public _FormCustomize()
        {
            InitializeComponent();
            this.InitializeResources();
            // Starts with Apply disabled until the first edit.
            this.Changed = false;
            m_uiLoad = new UILoad(m_ribbon);
            // The form hosts MDI children, and the dock manager shows them as tabs.
            this.IsMdiContainer = true;
            m_dockManager.TabbedMdi = true;
            //设置窗体icon
            m_customizeIcon = CoreResources.Icon_iDesktop;
            this.Icon = m_customizeIcon;
            // The base panel takes its background from the current theme's button color rather
            // than from the designer's transparent value.
            m_panelBase.BackColor = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer.ButtonColor1;

            #region m_propertiesControl
            m_propertiesControl = new _PropertiesControl();
            m_propertiesControl.Dock = DockStyle.Fill;
            m_propertiesControl.ForeColor = m_panelBase.ForeColor;
            m_panelItemProperty.Controls.Add(m_propertiesControl);
            // Property grid edits are routed to the handler that refreshes the matching preview
            // command.
            m_propertiesControl.PropertyValueChanged += new EventHandler<PropertyValueChangedEventArgs>(m_itemProperies_PropertyValueChanged);
            #endregion

            #region m_uiPluginsTreeControl
            m_uiPluginsTreeControl = new _CustomizeTreeControl();
            m_uiPluginsTreeControl.Dock = DockStyle.Fill;
            m_uiPluginsTreeControl.ForeColor = m_panelBase.ForeColor;
            m_panelAllItem.Controls.Add(m_uiPluginsTreeControl);
            // Dropping onto the tree is allowed. The creation and removal of nodes arrive here as
            // NodeCreated and NodeRemoving.
            m_uiPluginsTreeControl.AllowDrop = true;
            m_uiPluginsTreeControl.AfterSelect += new EventHandler<System.Windows.Forms.TreeViewEventArgs>(m_UIPluginsTreeControl_AfterSelect);
            m_uiPluginsTreeControl.NodeCreated += new EventHandler<NodeEventArgs>(m_UIPluginsTreeControl_NodeCreated);
            m_uiPluginsTreeControl.NodeRemoving += new EventHandler<NodeEventArgs>(m_UIPluginsTreeControl_NodeRemoving);
            #endregion

            #region 事件绑定
            // An application-wide event lets clicks on preview commands select the matching tree
            // node. _FormCustomize_FormClosed removes this subscription; without that, the
            // application would keep a reference to the closed form and keep calling into it.
            Application.ActiveApplication.DesigningRibbonCommandClicked += new RibbonItemRunningHandler(ActiveApplication_DesigningRibbonCommandClicked);
            // Paints the DrawRect highlight over the ribbon after each ribbon paint.
            m_ribbon.Paint += new PaintEventHandler(m_ribbon_Paint);
            // Switching preview tabs clears the highlight and syncs the tree selection.
            m_ribbon.SelectedTabChanged += new TabEventHandler(m_ribbon_SelectedTabChanged);
            this.FormClosed += new FormClosedEventHandler(_FormCustomize_FormClosed);
            #endregion

        }
		
		/// <summary>
		/// Makes the editor match the main window, copying its window state, position and size plus
		/// the look of its ribbon and dock manager. mainForm.DockBarManager is expected to be a
		/// _DockBarManager; otherwise the cast yields null.
		/// </summary>
		public void SetFormState(FormBase mainForm)
        {
            this.WindowState = mainForm.WindowState;
            this.Location = mainForm.Location;
            this.Size = mainForm.Size;
            this.ShowInTaskbar = true;
            CloneProperties(mainForm.Ribbon);
            CloneProperties((mainForm.DockBarManager as _DockBarManager).PanelManager);
        }

        /// <summary>
        /// Walks up the tree parents recursively until it reaches a _RibbonTabNode. For example, a
        /// button node under a group under a tab resolves in two recursive steps to the tab node.
        /// It returns null for null input, for a chain that ends without a tab node (such as
        /// start-menu items), or when a parent is not a _CustomizeNodeBase.
        /// </summary>
        private _RibbonTabNode FindTabNode(_CustomizeNodeBase item)
        {
            _RibbonTabNode node = null;
            if (item != null)
            {
                if (item is _RibbonTabNode)
                {
                    node = item as _RibbonTabNode;
                }
                else
                {
                    if (item.Parent != null)
                    {
                        node = FindTabNode(item.Parent as _CustomizeNodeBase);
                    }
                }
            }
            return node;
        }

        #region 初始化
        /// <summary>
        /// Applies localized texts to the ribbon, the dock manager, the four buttons and the title.
        /// The title embeds the environment name in _XMLTag.g_strWorkEnvironment, which Save As
        /// updates when it switches to a new environment.
        /// </summary>
        private void InitializeResources()
        {
            this.UpdateRibbonBuildInTexts();
            this.UpdatePanelBuildInTexts();
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonApply.Text = Resources.String_Button_Apply;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.buttonSaveAs.Text = CustomizeResources.String_WorkEnviromentSaveAs;
            // The title is rebuilt with the same format string in buttonSaveAs_Click once the
            // environment name changes.
            this.Text = string.Format(CoreResources.String_Customize_Title, _XMLTag.g_strWorkEnvironment);
        }

        /// <summary>
        /// Copies appearance settings from the main ribbon. It runs after the constructor's
        /// localization, so the source ribbon's CustomizeMoreCommands text replaces the one set in
        /// UpdateRibbonBuildInTexts.
        /// </summary>
        private void CloneProperties(Ribbon ribbon)
        {
            this.m_ribbon.ShowQuickCustomizeMenu = ribbon.ShowQuickCustomizeMenu;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeMoreCommands] = ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeMoreCommands];
            this.m_ribbon.ControlBoxMenu.RightPanelWidth = ribbon.ControlBoxMenu.RightPanelWidth;
            this.m_ribbon.VisualStyle = ribbon.VisualStyle;
            this.m_ribbon.BackstageMenu.Text = ribbon.BackstageMenu.Text;
            this.m_ribbon.BackstageMenu.BackColor = ribbon.BackstageMenu.BackColor;
            this.m_ribbon.Minimized = ribbon.Minimized;
            this.m_ribbon.EnableGlassEffect = ribbon.EnableGlassEffect;
            // The Ribbon property returns m_ribbon, so these lines set the same object as the
            // lines above.
            this.Ribbon.OfficeColorScheme = ribbon.OfficeColorScheme;
            this.Ribbon.OfficeCustomColor = ribbon.OfficeCustomColor;
            this.Ribbon.Font = ribbon.Font;
            this.Ribbon.ForeColor = ribbon.ForeColor;
            this.Ribbon.ForeColorDark = ribbon.ForeColorDark;
            this.Ribbon.ForeColorLight = ribbon.ForeColorLight;
        }

        /// <summary>
        /// Copies the dock manager's look from the main window. The fixed Office2007, Custom and
        /// red values are applied first, and then VisualStyle, OfficeColorScheme and
        /// OfficeCustomColor are overwritten from the source, so the source values are the ones
        /// that remain.
        /// </summary>
        private void CloneProperties(UIPanelManager dockManager)
        {
            this.m_dockManager.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.m_dockManager.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.m_dockManager.OfficeCustomColor = Color.Red;
            this.m_dockManager.VisualStyle = dockManager.VisualStyle;
            this.m_dockManager.TabbedMdiSettings.DockingStyleMode = dockManager.TabbedMdiSettings.DockingStyleMode;
            this.m_dockManager.TabbedMdiSettings.GroupOrientation = dockManager.TabbedMdiSettings.GroupOrientation;
            this.m_dockManager.TabbedMdiSettings.ScrollButtons = dockManager.TabbedMdiSettings.ScrollButtons;
            this.m_dockManager.TabbedMdiSettings.UseFormIcons = dockManager.TabbedMdiSettings.UseFormIcons;
            this.m_dockManager.OfficeColorScheme = dockManager.OfficeColorScheme;
            this.m_dockManager.OfficeCustomColor = dockManager.OfficeCustomColor;     

        }

        /// <summary>
        /// 本地化 ribbon 内建的相关文本
        /// </summary>
        private void UpdateRibbonBuildInTexts()
        {
            // These texts are set during construction, before CloneProperties can copy the source
            // ribbon's texts.
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Minimize] = CoreResources.String_Ribbon_Minimize;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Maximize] = CoreResources.String_Ribbon_Maximize;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Close] = CoreResources.String_Ribbon_Close;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.Restore] = CoreResources.String_Ribbon_Restore;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeQA] = CoreResources.String_Ribbon_CustomizeQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.RemoveFromQA] = CoreResources.String_Ribbon_RemoveFromQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.AddToQA] = CoreResources.String_Ribbon_AddToQA;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.ShowBelow] = CoreResources.String_Ribbon_ShowBelowRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.ShowAbove] = CoreResources.String_Ribbon_ShowAboveRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.MinimizeRibbon] = CoreResources.String_Ribbon_MinimizeRibbon;
            this.m_ribbon.BuiltInTexts[RibbonBuiltInText.CustomizeMoreCommands] = CoreResources.String_Ribbon_CustomizeMoreCommands;
        }

        private void UpdatePanelBuildInTexts()
        {
            // The close-button tooltip comes from the general resource set, while the other panel
            // tooltips come from the core resources.
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.CloseButtonToolTip] = Resources.String_Button_Close;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.AutoHidePanelToolTip] = CoreResources.String_Panel_AutoHidePanelToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.TaskPaneSelectorToolTip] = CoreResources.String_Panel_TaskPaneSelectorToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.CloseWindowToolTip] = CoreResources.String_CloseCurrentWindow;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.ScrollMdiLefToolTip] = CoreResources.String_Panel_ScrollMdiLeftToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.ScrollMdiRightToolTip] = CoreResources.String_Panel_ScrollMdiRightToolTip;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.MoreButtonsToolTip] = CoreResources.String_Panel_ShowMoreButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.FewerButtonsToolTip] = CoreResources.String_Panel_ShowFewerButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.AddButtonsToolTip] = CoreResources.String_Panel_AddOrRemoveButtons;
            this.m_dockManager.BuiltInTexts[PanelsBuiltInText.ActiveFilesToolTip] = CoreResources.String_Panel_ActiveFilesToolTip;
        }

        /// <summary>
        /// The form edits a new WorkEnvironment built from the argument, not the caller's instance.
        /// IsDesigning is set before either load, so both the tree and the preview are built from
        /// the design-mode environment. Call this after construction and before the form is used,
        /// because the handlers rely on m_workEnvironment and on the populated tree.
        /// </summary>
        public void LoadWorkEnvironment(WorkEnvironment workEnvironment)
        {
            m_workEnvironment = new WorkEnvironment(workEnvironment);
            m_workEnvironment.IsDesigning = true;
            this.m_uiPluginsTreeControl.LoadWorkEnvironment(m_workEnvironment);
            m_uiLoad.LoadWorkEnvironment(m_workEnvironment);
        }
        #endregion

        #region
        private void ClearRibbon()
        {
            try
            {
                m_ribbon.ControlBoxMenu.LeftCommands.Clear();
                m_ribbon.ControlBoxMenu.BottomCommands.Clear();
                m_ribbon.BackstageMenu.Commands.Clear();
                m_ribbon.BackstageCommands.Clear();
                m_ribbon.QuickAccessCommands.Clear();
                while (m_ribbon.Tabs.Count > 0)
                {
                    _RibbonTab tab = m_ribbon.Tabs[0] as _RibbonTab;
                    m_ribbon.Tabs.Remove(tab);
                    tab.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Maps an XML command description to the matching preview wrapper, passing the parent it
        /// will belong to. The first matching type test wins, so the order of the checks decides
        /// which wrapper is built when a type matches more than one test. An unmatched type, or an
        /// exception from a wrapper constructor (which is logged), yields null.
        /// </summary>
        private CommandBase ConstructRibbonCommand(XMLCommandBase xmlCommand, IBaseItem parentCommand)
        {
            CommandBase commandBase = null;
            try
            {
                if (xmlCommand is XMLRibbonComboBox)
                {
                    commandBase = new _ComboBox(xmlCommand as XMLRibbonComboBox, parentCommand);
                }
                else if (xmlCommand is XMLRibbonCheckBox)
                {
                    commandBase = new _CheckBox(xmlCommand as XMLRibbonCheckBox, parentCommand);
                }
                else if (xmlCommand is XMLRibbonColorButton)
                {
                    commandBase = new _ColorButton(xmlCommand as XMLRibbonColorButton, parentCommand);
                }
                else if (xmlCommand is XMLRibbonButtonDropdown)
                {
                    commandBase = new _ButtonDropdown(xmlCommand as XMLRibbonButtonDropdown, parentCommand);
                }
                else if (xmlCommand is XMLRibbonButton)
                {
                    commandBase = new _Button(xmlCommand as XMLRibbonButton, parentCommand);
                }
                else if (xmlCommand is XMLRibbonBox)
                {
                    commandBase = new _BoxItem(xmlCommand as XMLRibbonBox, parentCommand);
                }
                else if (xmlCommand is XMLRibbonGallery)
                {
                    commandBase = new _Gallery(xmlCommand as XMLRibbonGallery, parentCommand);
                }
                else if (xmlCommand is XMLRibbonTextBox)
                {
                    commandBase = new _TextBox(xmlCommand as XMLRibbonTextBox, parentCommand);
                }
                else if (xmlCommand is XMLRibbonLabel)
                {
                    commandBase = new _Label(xmlCommand as XMLRibbonLabel, parentCommand);
                }
                else if (xmlCommand is XMLRibbonSeparator)
                {
                    commandBase = new _Separator(xmlCommand as XMLRibbonSeparator, parentCommand);
                }
                else if (xmlCommand is XMLRibbonIntegerUpDown)
                {
                    commandBase = new _IntegerUpDown(xmlCommand as XMLRibbonIntegerUpDown, parentCommand);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return commandBase;

        }
        //删除
        private void RemoveItem(CommandBase subItem, CommandBase parent)
        {
            // Removes subItem from the collection of whichever of the four container kinds the
            // parent is. A parent of any other type, or a null parent, leaves the ribbon
            // unchanged.
            if (parent is _RibbonGroup)
            {
                RibbonGroup ribbonGroup = parent as _RibbonGroup;
                ribbonGroup.Commands.Remove(subItem);
            }
            else if (parent is CommandBox)
            {
                CommandBox commandBox = parent as CommandBox;
                commandBox.Commands.Remove(subItem);
            }
            else if (parent is DropDownCommand)
            {
                DropDownCommand dropcommandBase = parent as DropDownCommand;
                dropcommandBase.Commands.Remove(subItem);
            }
            else if (parent is Gallery)
            {
                Gallery gallery = parent as Gallery;
                gallery.Commands.Remove(subItem);
            }

        }
        //添加
        private void AddItem(int index, CommandBase subItem, CommandBase parent)
        {
            // Inserts at the index of the new tree node, so the preview keeps the same order as
            // the tree. A parent of an unlisted type, or a null parent, inserts nothing.
            if (parent is _RibbonGroup)
            {
                RibbonGroup ribbonGroup = parent as _RibbonGroup;
                ribbonGroup.Commands.Insert(index, subItem);
            }
            else if (parent is CommandBox)
            {
                CommandBox commandBox = parent as CommandBox;
                commandBox.Commands.Insert(index, subItem);
            }
            else if (parent is DropDownCommand)
            {
                DropDownCommand dropcommandBase = parent as DropDownCommand;
                dropcommandBase.Commands.Insert(index, subItem);
            }
            else if (parent is Gallery)
            {
                Gallery gallery = parent as Gallery;
                gallery.Commands.Insert(index, subItem);
            }
        }


        /// <summary>
        /// Finds the preview tab built from the given XML tab by reference equality. Regular tabs
        /// are searched in m_ribbon.Tabs. Contextual tabs are searched inside the contextual group
        /// keyed by the resolved form class name. The result is null when nothing matches, or when
        /// an exception such as a null argument is caught and logged.
        /// </summary>
        private _RibbonTab GetRibbonTab(XMLRibbonTab xmlRibbonTab)
        {
            _RibbonTab ribbonTab = null;
            try
            {
                if (string.IsNullOrEmpty(xmlRibbonTab.FormClassName))
                {
                    for (int i = 0; i < m_ribbon.Tabs.Count; i++)
                    {
                        _RibbonTab tab = m_ribbon.Tabs[i] as _RibbonTab;
                        if (tab != null && tab.XMLRibbonTab == xmlRibbonTab)
                        {
                            ribbonTab = tab;
                            break;
                        }
                    }
                }
                else
                {
                    string realFormClass = XMLRibbon.GetRealFormClass(xmlRibbonTab.FormClassName);
                    if (!string.IsNullOrEmpty(realFormClass))
                    {
                        RibbonContextualTab crtTab = m_ribbon.ContextualTabs[realFormClass];
                        if (crtTab != null)
                        {
                            for (int i = 0; i < crtTab.Tabs.Count; i++)
                            {
                                _RibbonTab tab = crtTab.Tabs[i] as _RibbonTab;
                                if (tab != null && tab.XMLRibbonTab == xmlRibbonTab)
                                {
                                    ribbonTab = tab;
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
        /// 定位控件
        /// </summary>
        /// <param name="ribbonTab"></param>
        /// <param name="xmlBase"></param>
        private void LocateRibbonControl(RibbonTab ribbonTab, XMLCommandBase xmlBase)
        {
            // Clears the highlight instead of keeping the previous one whenever the tab or XML
            // item is missing or no command matches, so a stale outline is never left on screen.
            if (xmlBase == null || ribbonTab == null)
            {
                this.DrawRect = RectangleEmpty;
                return;
            }
            CommandBase cmd = GetRibbonCommand(ribbonTab, xmlBase);
            if (cmd == null)
            {
                this.DrawRect = RectangleEmpty;
                return;
            }
            this.DrawRect = cmd.Bounds;
        }


        /// <summary>
        /// Searches the tab's groups in order and returns the first match from the recursive
        /// matcher. A null tab throws inside the try block, which is logged, and the method returns
        /// null.
        /// </summary>
        private CommandBase GetRibbonCommand(RibbonTab ribbonTab, XMLCommandBase xmlBase)
        {
            CommandBase cmd = null;
            try
            {
                for (int i = 0; i < ribbonTab.Groups.Count; i++)
                {
                    _RibbonGroup group = ribbonTab.Groups[i] as _RibbonGroup;
                    CommandBase command = GetRibbonCommand(group, xmlBase);
                    if (command != null)
                    {
                        cmd = command;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return cmd;
        }

        /// <summary>
        /// Searches only the top-level backstage commands and their descendants, through the
        /// collection overload.
        /// </summary>
        private CommandBase GetRibbonCommand(BackstageMenu backstageMenu, XMLCommandBase xmlBase)
        {
            CommandBase cmd = null;
            try
            {
                cmd = GetRibbonCommand(backstageMenu.Commands, xmlBase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return cmd;
        }

        /// <summary>
        /// Resolves the XML item to its tab with FindRibbonTab, then searches that tab. A missing
        /// tab ends in the logged exception path and a null result.
        /// </summary>
        private CommandBase GetRibbonCommand(XMLCommandBase xmlCommand)
        {
            CommandBase command = null;
            try
            {
                XMLRibbonTab xmlRibbonTab = xmlCommand.FindRibbonTab();
                _RibbonTab ribbonTab = GetRibbonTab(xmlRibbonTab);
                command = GetRibbonCommand(ribbonTab, xmlCommand);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }

        /// <summary>
        /// The core recursive matcher. Containers (group, box, gallery, dropdown) return themselves
        /// when their XMLElements is the same object as xmlBase, and otherwise search their
        /// children. Leaf wrappers match only by reference. Command types not listed return null.
        /// Comparison is by reference, so an equal but separate XML object never matches.
        /// </summary>
        private CommandBase GetRibbonCommand(CommandBase commandBase, XMLCommandBase xmlBase)
        {
            CommandBase command = null;
            if (commandBase is _RibbonGroup)
            {
                _RibbonGroup group = commandBase as _RibbonGroup;
                if (group.XMLElements == xmlBase)
                {
                    command = group;
                }
                else
                {
                    command = GetRibbonCommand(group.Commands, xmlBase);
                }
            }
            else if (commandBase is _BoxItem)
            {
                _BoxItem command2 = commandBase as _BoxItem;
                if (command2.XMLElements == xmlBase)
                {
                    command = command2;
                }
                else
                {
                    command = GetRibbonCommand(command2.Commands, xmlBase);
                }
            }
            else if (commandBase is _Gallery)
            {
                _Gallery gallery = commandBase as _Gallery;
                if (gallery.XMLElements == xmlBase)
                {
                    command = gallery;
                }
                else
                {
                    // A gallery's sub-items are searched first, then each gallery item group in
                    // order, and the search stops at the first hit.
                    command = GetRibbonCommand(gallery.SubItems, xmlBase);
                    if (command == null)
                    {
                        for (int i = 0; i < gallery.GalleryItems.Count; i++)
                        {
                            CommandBase galleryGroup = gallery.GalleryItems[i];
                            command = GetRibbonCommand(galleryGroup, xmlBase);
                            if (command != null)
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
                // All the listed leaf types are treated as IChangeItemByXml, which gives a common
                // way to read XMLElements.
                IChangeItemByXml changeItem = commandBase as IChangeItemByXml;
                if (changeItem.XMLElements == xmlBase)
                {
                    command = commandBase;
                }
            }
            else if (commandBase is _ComboBox)
            {
                _ComboBox commandX = commandBase as _ComboBox;
                if (commandX.XMLElements == xmlBase)
                {
                    command = commandX;
                }
                else if (xmlBase is XMLRibbonComboBoxItem)
                {
                    command = GetRibbonCommand(commandBase, (xmlBase as XMLRibbonComboBoxItem).RibbonComboBox);
                }
            }
            else if (commandBase is _ButtonDropdown)
            {
                _ButtonDropdown command2 = commandBase as _ButtonDropdown;
                if (command2.XMLElements == xmlBase)
                {
                    command = command2;
                }
                else
                {
                    CommandBase command1 = GetRibbonCommand(command2.Commands, xmlBase);
                    if (command1 != null)
                    {
                        command = command1;
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// Returns the first match in collection order, or null for an empty collection.
        /// </summary>
        private CommandBase GetRibbonCommand(CommandCollection commands, XMLCommandBase xmlBase)
        {
            CommandBase command = null;
            for (int i = 0; i < commands.Count; i++)
            {
                CommandBase item = commands[i];
                command = GetRibbonCommand(item, xmlBase);
                if (command != null)
                {
                    break;
                }
            }

            return command;
        }
        #endregion

        #region
        /// <summary>
        /// Writes one plugin configuration to folderPath, using the file name of its current
        /// ConfigLocation. The serialized config gets the XML version header prepended and is
        /// reparsed into an XmlDocument, so the output is written indented. Errors are logged and
        /// not rethrown, so Save As moves on to the next plugin.
        /// </summary>
        private void SaveAsPluginfo(PluginInfo pluginInfo, string folderPath, bool load)
        {
            try
            {
                string xmlConfig = PluginInfo.ToConfig(pluginInfo);

                string strXMLVersion = CoreResources.String_XMLVersion;
                xmlConfig = strXMLVersion + xmlConfig;

                // The file name is taken from the old location before ConfigLocation is
                // overwritten. Reversing these two steps would make the file name come from the
                // new path.
                string pluginInfoPath = PathWrap.CombinePath(folderPath, FileName(pluginInfo.ConfigLocation));
                if (load)
                {
                    // When the new environment will be loaded, the plugin is repointed at the copy
                    // being written, so later saves go to the new folder.
                    pluginInfo.ConfigLocation = pluginInfoPath;
                }
                // File.Create replaces any existing file of the same name in the target folder.
                using (FileStream fs = File.Create(pluginInfoPath))
                {
                    XmlWriterSettings setting = new XmlWriterSettings();
                    setting.Indent = true;
                    XmlWriter writer = XmlWriter.Create(fs, setting);
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlConfig);
                    doc.WriteTo(writer);
                    writer.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the text after the last separator. The platform separator is tried first and the
        /// alternate one only if it is absent. With a backslash separator, "a/b/c.xml" finds no
        /// backslash, finds "/" at index 3, and returns "c.xml". A path with neither separator
        /// gives -1 + 1 = 0, so the whole string is returned.
        /// </summary>
        private string FileName(string FilePath)
        {
            int startIndex1 = FilePath.LastIndexOf(Path.DirectorySeparatorChar);
            if (startIndex1 < 0)
            {
                startIndex1 = FilePath.LastIndexOf(Path.AltDirectorySeparatorChar);
            }
            return FilePath.Substring(startIndex1 + 1);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Runs when a preview command is clicked in design mode. Its bounds are used as the
        /// highlight right away. The tree node built from the same XML object is then selected,
        /// which raises AfterSelect, and that handler locates the command again and sets the
        /// highlight once more.
        /// </summary>
        void ActiveApplication_DesigningRibbonCommandClicked(object sender, RibbonItemRunningEventArgs eventArgs)
        {
            IChangeItemByXml ribbonItem = eventArgs.RibbonItem;
            if (eventArgs.RibbonItem is CommandBase)
            {
                CommandBase cmdBase = eventArgs.RibbonItem as CommandBase;
                this.DrawRect = cmdBase.Bounds;
            }
            // The XML lookup runs even when the item is not a CommandBase, so the tree selection
            // still follows non-command items.
            XMLCommandBase xmlBase = ribbonItem.XMLElements;
            _CustomizeNodeBase node = m_uiPluginsTreeControl.PluginsRootNode.FindNodeByXMLBase(xmlBase);
            if (node != null)
            {
                m_uiPluginsTreeControl.SelectedNode = node;
            }
            // Repaints so the new DrawRect is outlined.
            m_ribbon.Refresh();
        }



        /// <summary>
        /// Bounds from the previous tab would point at the wrong place, so the highlight is cleared
        /// first. The tree selection then moves to the new tab's node and the tree takes focus.
        /// </summary>
        void m_ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            try
            {
                this.DrawRect = RectangleEmpty;
                if (e.Tab is _RibbonTab)
                {
                    _RibbonTab tab = e.Tab as _RibbonTab;
                    XMLCommandBase xmlBase = tab.XMLElements;
                    _CustomizeNodeBase node = m_uiPluginsTreeControl.PluginsRootNode.FindNodeByXMLBase(xmlBase);
                    if (node != null)
                    {
                        this.m_uiPluginsTreeControl.SelectedNode = node;
                        m_uiPluginsTreeControl.Focus();
                    }
                    m_ribbon.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Binds the property grid to the selected node. When the node sits under a tab, the
        /// handler brings that preview tab forward and outlines the command built from the node's
        /// XML. Nodes outside any tab, such as start-menu items, update only the grid and leave
        /// DrawRect as it was.
        /// </summary>
        private void m_UIPluginsTreeControl_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            _CustomizeNodeBase node = e.Node as _CustomizeNodeBase;
            if (node != null)
            {
                m_propertiesControl.CustomizeNode = node;
                _RibbonTabNode tabNode = FindTabNode(node);
                if (tabNode != null)
                {
                    XMLRibbonTab xmlTab = tabNode.XMLRibbonTab;
                    // The tab is selected before locating, so the command's bounds are read from
                    // the tab that is shown.
                    m_ribbon.SelectedTab = GetRibbonTab(xmlTab);
                    this.LocateRibbonControl(m_ribbon.SelectedTab, node.GetXMLBase());
                }
            }
            m_ribbon.Refresh();

        }

        /// <summary>
        /// Mirrors a new tree node into the preview at the node's index. Tab nodes create a regular
        /// or contextual tab depending on FormClassName. Contextual tab nodes create the whole
        /// contextual group with all its tabs. Other nodes are built inside their container tab or
        /// in the start menu. The new node is selected afterwards, and Changed is set in finally
        /// even when mirroring throws.
        /// </summary>
        private void m_UIPluginsTreeControl_NodeCreated(object sender, NodeEventArgs e)
        {
            try
            {
                _CustomizeNodeBase node = e.Node;
                int index = e.Node.Index;
                if (node is _RibbonTabNode)
                {
                    _RibbonTabNode tabNode = node as _RibbonTabNode;
                    XMLRibbonTab xmlTab = tabNode.XMLRibbonTab;
                    if (string.IsNullOrEmpty(xmlTab.FormClassName))
                    {
                        _RibbonTab ribbonTab = new _RibbonTab(xmlTab);
                        UILoadRibbon.SetRibbonTabThemeStyle(ribbonTab, ThemeStyleWrap.CurrentThemeStyle);
                        m_ribbon.Tabs.Insert(index, ribbonTab);

                    }
                    else
                    {
                        _RibbonTab ribbonTab = new _RibbonTab(xmlTab);
                        UILoadRibbon.SetRibbonTabThemeStyle(ribbonTab, ThemeStyleWrap.CurrentThemeStyle);
                        // A contextual tab is only placed when its contextual group is already
                        // present. Otherwise the new tab is created but not added to the ribbon.
                        RibbonContextualTab crtTab = m_ribbon.ContextualTabs[xmlTab.FormClassName];
                        if (crtTab != null)
                        {
                            crtTab.Tabs.Insert(index, ribbonTab);
                        }
                    }
                }
                else if (node is _RibbonContextualTabNode)
                {
                    _RibbonContextualTabNode crtTabNode = node as _RibbonContextualTabNode;
                    // The form class name is used as both the constructor argument and the Key,
                    // and GetRibbonTab and the removal handler look the group up by that key.
                    RibbonContextualTab crtTab = new RibbonContextualTab(crtTabNode.FormClass);
                    UILoadRibbon.SetContextualTabThemeStyle(crtTab, ThemeStyleWrap.CurrentThemeStyle);
                    crtTab.Key = crtTabNode.FormClass;
                    m_ribbon.ContextualTabs.Add(crtTab);
                    foreach (XMLRibbonTab xmlTab in crtTabNode.Tabs)
                    {
                        _RibbonTab ribbonTab = new _RibbonTab(xmlTab);
                        UILoadRibbon.SetRibbonTabThemeStyle(ribbonTab, ThemeStyleWrap.CurrentThemeStyle);
                        crtTab.Tabs.Add(ribbonTab);
                    }
                }
                else
                {
                    XMLCommandBase xmlBase = node.GetXMLBase();
                    XMLCommandBase xmlBaseContainer = xmlBase.FindBaseContainer();
                    if (xmlBaseContainer is XMLRibbonTab)
                    {
                        XMLRibbonTab xmlTab = xmlBaseContainer as XMLRibbonTab;
                        _RibbonTab ribbonTab = GetRibbonTab(xmlTab);
                        // cmd is the preview parent of the new item, found through the XML parent
                        // inside the same tab. The branches below insert into it.
                        CommandBase cmd = GetRibbonCommand(ribbonTab, xmlBase.Parent);
                        if (node is _RibbonGroupNode)//组
                        {
                            // Groups are inserted directly into the tab's Groups collection at the
                            // tree index, not through AddItem.
                            _RibbonGroup group = new _RibbonGroup((xmlBase as XMLRibbonGroup), ribbonTab);
                            ((RibbonTab)ribbonTab).Groups.Insert(index, group);
                        }
                        else if (node is _RibbonComboBoxItemNode)//ComboBoxItem
                        {
                            XMLRibbonComboBoxItem xmlComboItem = xmlBase as XMLRibbonComboBoxItem;
                            _ComboBox comboBox = cmd as _ComboBox;
                            _ComboBoxItem comboBoxItem = new _ComboBoxItem(comboBox.Items as _ComboBoxItemCollection);
                            comboBoxItem.Text = xmlComboItem.Text;
                            comboBoxItem.Image = xmlComboItem.Image;
                            comboBox.Items.Insert(index, comboBoxItem);
                            comboBox.Items[comboBox.Items.Count - 1].Name = xmlComboItem.Name;
                        }
                        else if (node is _RibbonGalleryItemGroupNode)
                        {
                            XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup = xmlBase as XMLRibbonGalleryItemGroup;
                            _Gallery gallery = cmd as _Gallery;
                            // Gallery groups are added through the gallery's own method, which
                            // takes no index.
                            gallery.AddGalleryItemGroup(xmlRibbonGalleryItemGroup);
                        }
                        else if (node is _RibbonGalleryItemNode)
                        {
                            _RibbonGalleryItemGroupNode parent = node.Parent as _RibbonGalleryItemGroupNode;
                            XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup = parent.XMLRibbonGalleryItemGroup;
                            _GalleryItemGroup gallery = cmd as _GalleryItemGroup;
                            gallery.AddItem(xmlBase as XMLRibbonGalleryItem);
                        }
                        else if (node is _DialogBoxLauncherNode)
                        {
                            XMLRibbonGroupDialogBoxLauncher dialogBoxLauncher = xmlBase as XMLRibbonGroupDialogBoxLauncher;
                            _RibbonGroup group = cmd as _RibbonGroup;
                            // A dialog box launcher is not a separate command. The parent group's
                            // launcher is made visible and its action is bound to the group.
                            group.DialogBoxLauncherVisible = true;
                            dialogBoxLauncher.BuildCtrlAction(group);
                        }
                        else
                        {
                            // Any other item is wrapped by ConstructRibbonCommand and inserted at
                            // the tree index. If the XML type is unmatched, a null item is passed
                            // to AddItem.
                            CommandBase item = this.ConstructRibbonCommand(xmlBase, cmd as IBaseItem);
                            AddItem(index, item, cmd);
                        }
                    }
                    else if (xmlBaseContainer is XMLStartMenu)
                    {
                        // Only direct children of the start menu become backstage commands, and a
                        // null from CreateStartMenuCommand inserts nothing.
                        if (xmlBase.Parent == xmlBaseContainer)
                        {
                            CommandBase cmd = UILoadRibbon.CreateStartMenuCommand(m_ribbon, xmlBase);
                            if (cmd != null)
                            {
                                m_ribbon.BackstageMenu.Commands.Insert(index, cmd);
                            }
                        }
                        else
                        {
                            // Children of a backstage dropdown become Top-docked controls instead
                            // of commands.
                            if (xmlBase.Parent.CommandType == XMLCommandType.BackstageButtonDropDown)
                            {
                                XMLBackstageButtonDropdown xmlDropdown = xmlBase.Parent as XMLBackstageButtonDropdown;
                                if (xmlDropdown != null)
                                {
                                    _BackstageTabButtonDropdown dropDown = GetRibbonCommand(m_ribbon.BackstageMenu.Commands, xmlDropdown) as _BackstageTabButtonDropdown;
                                    if (xmlBase is XMLRibbonSeparator)
                                    {
                                        SuperMap.Desktop.UI._BackstageTabGroup backstageGroup = new SuperMap.Desktop.UI._BackstageTabGroup((xmlBase as XMLRibbonSeparator).Label);
                                        backstageGroup.Dock = DockStyle.Top;
                                        dropDown.Controls.Add(backstageGroup);
                                        // Top-docked controls are laid out from the highest child
                                        // index down, so the reversed index puts tree position 0
                                        // on top. For example, with three controls after Add,
                                        // index 0 maps to child index 2, which docks first and
                                        // appears topmost.
                                        dropDown.Controls.SetChildIndex(backstageGroup, dropDown.Controls.Count - 1 - index);
                                    }
                                    else if (xmlBase is XMLRibbonButton)
                                    {
                                        SuperMap.Desktop.UI._BackstageTabItem backstageItem = new SuperMap.Desktop.UI._BackstageTabItem(m_ribbon, xmlBase as XMLRibbonButton);
                                        backstageItem.Dock = DockStyle.Top;
                                        dropDown.Controls.Add(backstageItem);
                                        dropDown.Controls.SetChildIndex(backstageItem, dropDown.Controls.Count - 1 - index);
                                    }
                                }
                            }
                        }
                    }


                }
                // A contextual tab node selects its first child, its first tab, instead of itself,
                // which requires the node to have at least one child.
                if (e.Node is _RibbonContextualTabNode)
                {
                    m_uiPluginsTreeControl.SelectedNode = e.Node.Nodes[0];
                }
                else
                {
                    m_uiPluginsTreeControl.SelectedNode = e.Node;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Changed = true;
            }

        }

        /// <summary>
        /// Removes the preview counterpart of a tree node that is being removed. A null node or a
        /// node without XML returns early, and the finally block still sets Changed. A contextual
        /// tab node removes its whole contextual group by form class.
        /// </summary>
        private void m_UIPluginsTreeControl_NodeRemoving(object sender, NodeEventArgs e)
        {
            try
            {
                _CustomizeNodeBase node = e.Node;
                if (node == null)
                {
                    return;
                }
                XMLCommandBase xmlBase = node.GetXMLBase();
                if (xmlBase == null)
                {
                    return;
                }
                if (node is _RibbonContextualTabNode)
                {
                    _RibbonContextualTabNode contextualTabNode = node as _RibbonContextualTabNode;
                    string formClass = contextualTabNode.FormClass;
                    if (!string.IsNullOrEmpty(formClass))
                    {
                        RibbonContextualTab antextualTab = m_ribbon.ContextualTabs[formClass];
                        if (antextualTab != null)
                        {
                            this.m_ribbon.ContextualTabs.Remove(antextualTab);
                        }
                    }
                    return;
                }
                XMLCommandBase xmlParent = xmlBase.FindBaseContainer();
                // This branch covers tabs themselves and anything whose container is a tab. The
                // node type then picks how the preview counterpart is found and removed.
                if (xmlBase is XMLRibbonTab|| xmlParent is XMLRibbonTab)
                {
                    if (node is _RibbonTabNode)
                    {
                        _RibbonTabNode tabNode = node as _RibbonTabNode;
                        XMLRibbonTab xmlTab = tabNode.XMLRibbonTab;
                        if (string.IsNullOrEmpty(xmlTab.FormClassName))
                        {
                            // A regular tab is found by reference to its XML tab and removed
                            // through the tab's own Remove.
                            for (int i = 0; i < m_ribbon.Tabs.Count; i++)
                            {
                                _RibbonTab tab = m_ribbon.Tabs[i] as _RibbonTab;
                                if (tab.XMLRibbonTab == xmlTab)
                                {
                                    tab.Remove();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A contextual tab is removed by position from its contextual group,
                            // which is found by the raw FormClassName key.
                            RibbonContextualTab crtTab = m_ribbon.ContextualTabs[xmlTab.FormClassName];
                            if (crtTab != null)
                            {
                                for (int i = 0; i < crtTab.Tabs.Count; i++)
                                {
                                    _RibbonTab tab = crtTab.Tabs[i] as _RibbonTab;
                                    if (tab.XMLRibbonTab == xmlTab)
                                    {
                                        crtTab.Tabs.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                        
                       
                    }
                    else if (node is _RibbonGroupNode)//组
                    {
                        _RibbonGroupNode groupNode = node as _RibbonGroupNode;
                        XMLRibbonGroup xmlGroup = groupNode.XMLRibbonGroup;
                        // A group's tab is taken from the group's XML parent, and the group is
                        // removed from that tab's Groups by matching its XMLElements.
                        _RibbonTab ribbonTab = GetRibbonTab(xmlGroup.Parent as XMLRibbonTab);
                        if (ribbonTab != null)
                        {
                            for (int i = 0; i < ((RibbonTab)ribbonTab).Groups.Count; i++)
                            {
                                IChangeItemByXml changeItemByXml = ribbonTab.Groups[i] as IChangeItemByXml;
                                if (changeItemByXml.XMLElements == xmlGroup)
                                {
                                    ((RibbonTab)ribbonTab).Groups.Remove(changeItemByXml as _RibbonGroup);
                                    break;
                                }
                            }
                        }
                    }
                    else if (node is _DialogBoxLauncherNode)
                    {
                        XMLRibbonGroupDialogBoxLauncher xmlDialogBoxLauncher = node.GetXMLBase() as XMLRibbonGroupDialogBoxLauncher;
                        XMLRibbonGroup xmlRibbonGroup = xmlDialogBoxLauncher.Parent as XMLRibbonGroup;
                        _RibbonTab ribbonTab = GetRibbonTab(xmlRibbonGroup.Parent as XMLRibbonTab);
                        _RibbonGroup ribbonGroup = GetRibbonCommand(ribbonTab, xmlRibbonGroup) as _RibbonGroup;
                        // Hiding the launcher is the removal counterpart of the
                        // DialogBoxLauncherVisible = true step in node creation.
                        ribbonGroup.DialogBoxLauncherVisible = false;
                    }
                    else if (node is _RibbonComboBoxItemNode)
                    {
                        XMLRibbonComboBoxItem xmlComboBoxItem = node.GetXMLBase() as XMLRibbonComboBoxItem;
                        XMLRibbonComboBox xmlCombo = xmlComboBoxItem.Parent as XMLRibbonComboBox;
                        XMLRibbonTab tab = xmlCombo.FindRibbonTab();
                        _RibbonTab ribbonTab = GetRibbonTab(tab);
                        _ComboBox comboBox = GetRibbonCommand(ribbonTab, xmlCombo) as _ComboBox;
                        // Removal is by position, which relies on the preview combo box holding
                        // its items in the same order as the XML combo box's Items.
                        int index = xmlCombo.Items.IndexOf(xmlComboBoxItem);
                        comboBox.Items.RemoveAt(index);
                    }
                    else if (node is _RibbonGalleryItemGroupNode)
                    {
                        XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup = node.GetXMLBase() as XMLRibbonGalleryItemGroup;
                        XMLRibbonGallery xmlRibbonGallery = xmlRibbonGalleryItemGroup.Parent as XMLRibbonGallery;

                        XMLRibbonTab tab = xmlRibbonGallery.FindRibbonTab();
                        _RibbonTab ribbonTab = GetRibbonTab(tab);
                        _Gallery gallery = GetRibbonCommand(ribbonTab, xmlRibbonGallery) as _Gallery;
                        // Gallery groups and gallery items are removed through the wrapper methods
                        // that take the XML object, not by position.
                        gallery.RemoveItemGroup(xmlRibbonGalleryItemGroup);

                    }
                    else if (node is _RibbonGalleryItemNode)
                    {
                        XMLRibbonGalleryItem xmlRibbonGalleryItem = node.GetXMLBase() as XMLRibbonGalleryItem;
                        XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup = xmlRibbonGalleryItem.Parent as XMLRibbonGalleryItemGroup;

                        XMLRibbonTab tab = xmlRibbonGalleryItemGroup.FindRibbonTab();
                        _RibbonTab ribbonTab = GetRibbonTab(tab);
                        _GalleryItemGroup gallery = GetRibbonCommand(ribbonTab, xmlRibbonGalleryItemGroup) as _GalleryItemGroup;
                        gallery.RemoveGalleryItem(xmlRibbonGalleryItem);
                    }
                    else
                    {
                        XMLCommandBase xmlRelatedBase = node.GetXMLBase();
                        XMLCommandBase xmlRelatedParent = xmlRelatedBase.Parent;
                        XMLRibbonTab tab = xmlRelatedBase.FindRibbonTab();
                        _RibbonTab ribbonTab = GetRibbonTab(tab);
                        // Both the item and its XML parent are resolved to preview commands.
                        // RemoveItem then removes the item from whichever container kind the
                        // parent is.
                        CommandBase ribbonBase = GetRibbonCommand(xmlRelatedBase);
                        CommandBase ribbonParent = GetRibbonCommand(xmlRelatedParent);

                        RemoveItem(ribbonBase, ribbonParent);
                    }
                }
                else if (xmlParent is XMLStartMenu)
                {
                    XMLCommandBase xmlRelatedBase = node.GetXMLBase();
                    XMLCommandBase xmlRelatedParent = xmlRelatedBase.Parent;
                    // Only direct children of the start menu are looked up and removed from the
                    // backstage commands here.
                    if (xmlRelatedParent == xmlParent)
                    {
                        CommandBase ribbonBase = GetRibbonCommand(m_ribbon.BackstageMenu, xmlRelatedBase);
                        if (ribbonBase != null)
                        {
                            m_ribbon.BackstageMenu.Commands.Remove(ribbonBase);
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Changed = true;
            }
        }

        /// <summary>
        /// Outlines DrawRect in red over the finished ribbon paint. A rectangle with zero width or
        /// height draws nothing.
        /// </summary>
        private void m_ribbon_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (m_drawRect.Width > 0 && m_drawRect.Height > 0 &
                   m_drawRect != Rectangle.Empty)
                {
                    Graphics g = e.Graphics;
                    g.DrawRectangle(new Pen(Color.Red), m_drawRect);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void SuperTipComponent_ToolTipPopUp(object sender, ToolTipPopUpEventArgs e)
        {
            if (!(GlobalParameters.ShowScreenTip) && !File.Exists(e.ToolTipSettings.Text))
            {
                e.Cancel = true;
            }
        }


        //属性改变
        private void m_itemProperies_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            try
            {
                // Walks up to the root grid item, so a nested sub-property edit is handled through
                // the top-level object. For example, editing a child of a compound property climbs
                // one level to the object shown in the grid.
                GridItem item = e.ChangedItem;
                while (item != null && item.Parent != null)
                {
                    item = item.Parent;
                }
                IProperty property = item.Value as IProperty;
                if (property == null)
                {
                    return;
                }
                // Returning still runs the finally block, so Changed becomes true.
                if (property is RootProperty)//根节点修改保存工作空间
                {
                    return;
                }
                else if (property is RibbonContextualTabProperty)//名字以及Visibility
                {

                }
                else if (property is _BackstageTabItemProperty)
                {
                    // A backstage button lives inside a backstage dropdown as a child control, not
                    // as a command. Its control is found among the dropdown's Controls by its
                    // XMLElements and refreshed.
                    _CustomizeNodeBase node = property.Node;
                    XMLRibbonButton xmlButton = node.GetXMLBase() as XMLRibbonButton;
                    XMLBackstageButtonDropdown xmlDropdown = xmlButton.Parent as XMLBackstageButtonDropdown;
                    _BackstageTabButtonDropdown dropDown = GetRibbonCommand(m_ribbon.BackstageMenu, xmlDropdown) as _BackstageTabButtonDropdown;
                    if (dropDown != null)
                    {
                        IChangeItemByXml changeItem = null;
                        for (int i = 0; i < dropDown.Controls.Count; i++)
                        {
                            IChangeItemByXml item1 = dropDown.Controls[i] as IChangeItemByXml;
                            if (item1 != null && item1.XMLElements == xmlButton)
                            {
                                changeItem = item1;
                                break;
                            }
                        }
                        if (changeItem != null)
                        {
                            changeItem.RefreshProperties();
                        }
                    }

                }
                else
                {
                    _CustomizeNodeBase node = property.Node;
                    XMLCommandBase xmlBase = node.GetXMLBase();
                    if (xmlBase != null)
                    {
                        // A tab refreshes from its XML through the wrapper found by GetRibbonTab.
                        if (xmlBase.CommandType == XMLCommandType.RibbonTab)//选项卡
                        {
                            XMLRibbonTab xmlTab = xmlBase as XMLRibbonTab;
                            IChangeItemByXml changeItem = GetRibbonTab(xmlTab);
                            changeItem.RefreshProperties();
                        }
                        else if (xmlBase.CommandType == XMLCommandType.StartMenu)
                        {
                            XMLStartMenu xmlStart = xmlBase as XMLStartMenu;
                            // These settings are recomputed on every start-menu property edit, not
                            // only Visible edits, so control box mode and first tab offset always
                            // follow the current Visible value.
                            if (xmlStart.Visible)
                            {
                                m_ribbon.ControlBoxMode = ControlBoxMode.TopLeftRightMost;
                                m_ribbon.FirstTabOffset = 48;
                            }
                            else
                            {
                                m_ribbon.ControlBoxMode = ControlBoxMode.RightMost;
                                m_ribbon.FirstTabOffset = 12;
                            }
                            // Only the first backstage command is checked, and only when it is the
                            // recent-files tab.
                            if (m_ribbon.BackstageMenu.Commands.Count > 0)
                            {
                                _BackstageTabRecentFiles tab11 = m_ribbon.BackstageMenu.Commands[0] as _BackstageTabRecentFiles;
                                if (tab11 != null)
                                {
                                    tab11.Visible = xmlStart.IsRecentFileVisible;
                                }
                            }
                        }
                        else
                        {
                            // Other items are refreshed in their container. Inside a tab, the
                            // highlight takes the command's bounds as read after the refresh, and
                            // it is cleared when no command matches.
                            XMLCommandBase xmlBaseParent = xmlBase.FindBaseContainer();
                            if (xmlBaseParent.CommandType == XMLCommandType.RibbonTab)
                            {
                                XMLRibbonTab xmlTab = xmlBaseParent as XMLRibbonTab;
                                _RibbonTab ribbonTab = GetRibbonTab(xmlTab);
                                IChangeItemByXml changeItem = GetRibbonCommand(ribbonTab, xmlBase) as IChangeItemByXml;
                                if (changeItem != null)
                                {
                                    changeItem.RefreshProperties();
                                    this.DrawRect = (changeItem as CommandBase).Bounds;
                                }
                                else
                                {
                                    this.DrawRect = RectangleEmpty;
                                }
                            }
                            else if (xmlBaseParent.CommandType == XMLCommandType.StartMenu)
                            {
                                // Start-menu items are refreshed through the backstage search, and
                                // the highlight is left unchanged.
                                IChangeItemByXml changeItem = GetRibbonCommand(m_ribbon.BackstageMenu, xmlBase) as IChangeItemByXml;
                                if (changeItem != null)
                                {
                                    changeItem.RefreshProperties();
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
            finally
            {
                // Set even when the edit path returns early or throws.
                this.Changed = true;
            }
        }

        private void _newFormCustomize_SizeChanged(object sender, EventArgs e)
        {
            if (m_uiPluginsTreeControl != null)
            {
                if (m_uiPluginsTreeControl.SelectedNode != null)
                {
                    TreeNode node = m_uiPluginsTreeControl.SelectedNode;
                    m_uiPluginsTreeControl.SelectedNode = null;
                    m_uiPluginsTreeControl.SelectedNode = node;
                    m_uiPluginsTreeControl.Focus();
                }
            }

        }

        /// <summary>
        /// Undoes the constructor's application-event subscription. Removing with a new delegate
        /// works because delegates compare equal by target and method. The icon and the two hosted
        /// controls are then disposed and set to null.
        /// </summary>
        private void _FormCustomize_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //解绑
                Application.ActiveApplication.DesigningRibbonCommandClicked -= new RibbonItemRunningHandler(ActiveApplication_DesigningRibbonCommandClicked);

                if (m_customizeIcon != null)
                {
                    m_customizeIcon.Dispose();
                    m_customizeIcon = null;
                }
                if (m_propertiesControl != null)
                {
                    m_propertiesControl.Dispose();
                    m_propertiesControl = null;
                }
                if (m_uiPluginsTreeControl != null)
                {
                    m_uiPluginsTreeControl.Dispose();
                    m_uiPluginsTreeControl = null;
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        //ok
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the working copy, then saves the root properties object. There is no catch
            // here, so an exception from either save propagates and DialogResult is not set.
            this.m_workEnvironment.SaveChange();
            (m_uiPluginsTreeControl.PluginsRootNode.PropertiesObject as RootProperty).Save();
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        //取消
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved. Edits since the last Apply stay only in the working copy, and
            // AppliedWorkEnvironment keeps any earlier snapshot.
            this.DialogResult = DialogResult.Cancel;
        }

        //应用
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            // Commits like OK and also records AppliedWorkEnvironment, which is built from the
            // saved working copy. The finally block disables Apply even when saving fails, and in
            // that case the snapshot is not updated.
            try
            {
                this.m_workEnvironment.SaveChange();
                (m_uiPluginsTreeControl.PluginsRootNode.PropertiesObject as RootProperty).Save();
                m_appliedWorkEnvironment = new WorkEnvironment(m_workEnvironment);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Changed = false;
            }
        }

        /// <summary>
        /// Saves the working copy as a new named environment. Every plugin configuration is written
        /// into a subfolder of WorkEnvironment next to the application base directory, and the
        /// environment is registered with the manager. When AutoLoadNewEnvironment is set, the
        /// plugins are repointed at the new files, and the global environment name, the working
        /// copy's name and the title switch to it.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            try
            {

                _FormSaveAs formSaveAs = new _FormSaveAs();
                formSaveAs.EnvironmentName = "WorkEnvironment1";
                if (formSaveAs.ShowDialog() == DialogResult.OK)
                {
                    this.m_workEnvironment.SaveChange();
                    // "../" is resolved against the base directory. A base directory ending in a
                    // folder named bin therefore gives a WorkEnvironment folder beside bin.
                    DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment");
                    // CreateSubdirectory does nothing when the folder already exists, so saving
                    // under an existing name writes into that folder.
                    DirectoryInfo subDi = di.CreateSubdirectory(formSaveAs.EnvironmentName);
                    string subDiPath = subDi.FullName + Path.DirectorySeparatorChar;
                    foreach (PluginInfo pluginInfo in m_workEnvironment.PluginInfos)
                    {
                        this.SaveAsPluginfo(pluginInfo, subDiPath, formSaveAs.AutoLoadNewEnvironment);
                    }

                    WorkEnvironmentManager manager = Application.ActiveApplication.WorkEnvironmentManager;
                    WorkEnvironment environment2 = new WorkEnvironment(subDi.Name);
                    manager.Items.Add(environment2);
                    if (formSaveAs.AutoLoadNewEnvironment)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The last item is the environment that was just added.
                        WorkEnvironment tWorkEnvironment = manager.Items[manager.Items.Count - 1];
                        _XMLTag.g_strWorkEnvironment = tWorkEnvironment.Name;

                        m_workEnvironment.Name = tWorkEnvironment.Name;

                        this.Text = string.Format(CoreResources.String_Customize_Title, _XMLTag.g_strWorkEnvironment);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Runs after both the success path and the catch, so the wait cursor is always reset.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds the components created with this container, here the dock manager, which Dispose
        /// releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIPanelManager m_dockManager;
        /// <summary>
        /// The preview ribbon. UILoad fills it from the working copy, and every tree and property
        /// edit is mirrored onto it.
        /// </summary>
        private Ribbon m_ribbon;
        private SuperMap.Desktop.UI.UIPanel m_panelBase;
        private SuperMap.Desktop.UI.UIButton buttonSaveAs;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        /// <summary>
        /// The left panel hosts the item tree and the right panel hosts the property grid, both
        /// added in the constructor.
        /// </summary>
        private SplitContainer m_splitContainer;
        private SuperMap.Desktop.UI.UIPanel m_panelAllItem;
        private SuperMap.Desktop.UI.UIPanel m_panelItemProperty;

        /// <summary>
        /// Child controls are disposed by the base form. components covers the dock manager, which
        /// is not a child control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the preview ribbon across the top and a base panel below it. The panel holds
        /// the tree/property split and the bottom-anchored buttons. The Cancel button also has
        /// DialogResult set to Cancel, so it closes a modal form even without its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormCustomize));
            this.m_dockManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.m_ribbon = new Janus.Windows.Ribbon.Ribbon();
            this.m_panelBase = new SuperMap.Desktop.UI.UIPanel();
            this.buttonSaveAs = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_panelAllItem = new SuperMap.Desktop.UI.UIPanel();
            this.m_panelItemProperty = new SuperMap.Desktop.UI.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).BeginInit();
            this.m_panelBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dockManager
            // 
            this.m_dockManager.ContainerControl = this;
            // 
            // m_ribbon
            // 
            this.m_ribbon.BackstageMenuData = "<?xml version=\"1.0\" encoding=\"utf-8\"?><BackstageMenu><ImageKey /><Key /><Text>File</Text></BackstageMenu>";
            this.m_ribbon.EnableGlassEffect = false;
            this.m_ribbon.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("m_ribbon.HelpButton.Image")));
            this.m_ribbon.HelpButton.Key = "HelpButton";
            this.m_ribbon.Location = new System.Drawing.Point(0, 0);
            this.m_ribbon.Name = "m_ribbon";
            this.m_ribbon.Size = new System.Drawing.Size(922, 146);
            this.m_ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.m_ribbon.SuperTipComponent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ribbon.SuperTipComponent.ImageList = null;
            this.m_ribbon.TabIndex = 4;
            this.m_ribbon.Text = "";
            // 
            // m_panelBase
            // 
            this.m_panelBase.BackColor = System.Drawing.Color.Transparent;
            this.m_panelBase.Controls.Add(this.buttonSaveAs);
            this.m_panelBase.Controls.Add(this.m_buttonApply);
            this.m_panelBase.Controls.Add(this.m_buttonCancel);
            this.m_panelBase.Controls.Add(this.m_buttonOK);
            this.m_panelBase.Controls.Add(this.m_splitContainer);
            this.m_panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelBase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_panelBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_panelBase.Location = new System.Drawing.Point(3, 149);
            this.m_panelBase.Name = "m_panelBase";
            this.m_panelBase.Size = new System.Drawing.Size(916, 580);
            this.m_panelBase.TabIndex = 7;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSaveAs.Location = new System.Drawing.Point(9, 540);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(130, 23);
            this.buttonSaveAs.TabIndex = 5;
            this.buttonSaveAs.Text = "saveAs";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(832, 540);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 22);
            this.m_buttonApply.TabIndex = 8;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(751, 540);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(670, 540);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Panel1.Controls.Add(this.m_panelAllItem);
            this.m_splitContainer.Panel2.Controls.Add(this.m_panelItemProperty);
            this.m_splitContainer.Size = new System.Drawing.Size(913, 527);
            this.m_splitContainer.SplitterDistance = 259;
            this.m_splitContainer.TabIndex = 1;
            // 
            // m_panelAllItem
            // 
            this.m_panelAllItem.BackColor = System.Drawing.Color.Transparent;
            this.m_panelAllItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelAllItem.Location = new System.Drawing.Point(0, 0);
            this.m_panelAllItem.Name = "m_panelAllItem";
            this.m_panelAllItem.Size = new System.Drawing.Size(259, 527);
            this.m_panelAllItem.TabIndex = 0;
            // 
            // m_panelItemProperty
            // 
            this.m_panelItemProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_panelItemProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelItemProperty.Location = new System.Drawing.Point(0, 0);
            this.m_panelItemProperty.Name = "m_panelItemProperty";
            this.m_panelItemProperty.Size = new System.Drawing.Size(650, 527);
            this.m_panelItemProperty.TabIndex = 0;
            // 
            // _FormCustomize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(922, 732);
            this.Controls.Add(this.m_panelBase);
            this.Controls.Add(this.m_ribbon);
            this.Name = "_FormCustomize";
            this.Text = "_NewFormCustomize";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.m_dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ribbon)).EndInit();
            this.m_panelBase.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
