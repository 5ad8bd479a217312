/*
 * Defines the XML-backed nodes for parts of the desktop's UI layout: a ribbon box that holds
 * ordered ribbon commands, context-menu buttons and drop-down buttons that hold menu groups, a
 * dock-bar base that stores a panel's docking layout, and a camera record with position defaults.
 * Each container reads its state from an XmlElement in Initialize and keeps its children ordered
 * by their Index. For Merge, Clone, SaveToPluginInfo, ChangePluginInfo, ClearResources and ToXML,
 * each container also works through its children. Merge folds another plugin's copy of the same
 * container into this one, matching child containers by Key and copying the rest in.
 * SaveToPluginInfo builds a copy limited to one plugin, and ToXML writes the tree back out as
 * elements. Most methods catch exceptions and send the stack trace to the application's output
 * window instead of throwing.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Old = SuperMap.UI;

namespace SuperMap.Desktop
{
    #region RibbonBox
    /// <summary>
    /// A ribbon command that holds other ribbon commands. It lays them out in one direction with a
    /// set spacing, and does its Merge, Clone, save and XML work by calling the same operation on
    /// each child in turn.
    /// </summary>
    internal class XMLRibbonBox : XMLRibbonCommand
    {
        /// <summary>
        /// Built on the first read of XMLCreator and reused after that. CreateElement always goes
        /// through it.
        /// </summary>
        private IXMLCreator m_xmlCreator;

        /// <summary>
        /// Child commands, kept in ascending Index order when they arrive through Initialize or
        /// AddSubItem. Items hands out this same collection.
        /// </summary>
        private XMLRibbonCommandCollection m_commands = new XMLRibbonCommandCollection();

        /// <summary>
        /// Horizontal layout is the default. Initialize switches to TopToBottom only when the
        /// layout attribute matches the vertical value.
        /// </summary>
        private Janus.Windows.Ribbon.BoxStyle m_boxStyle = Janus.Windows.Ribbon.BoxStyle.RightToLeft;

        /// <summary>
        /// Spacing between child items. It stays 0 unless Initialize finds a non-empty item-space
        /// attribute that parses as an integer.
        /// </summary>
        private int m_itemsSpace;

        /// <summary>
        /// Registers the given plugin as an owner of the box. Initialize later builds every child
        /// with the first entry of PluginInfoList.
        /// </summary>
        public XMLRibbonBox(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.Box;
            AddPluginInfo(pluginInfo);
        }

        /// <summary>
        /// Unlike the other constructor, this one does not call AddPluginInfo, so plugin ownership
        /// must be added separately.
        /// </summary>
        public XMLRibbonBox(XMLCommandBase parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.Box;
        }

        #region override method

        /// <summary>
        /// Setting the flag also pushes it to every direct child, so the box and its items agree on
        /// design mode.
        /// </summary>
        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                base.IsDesigning = value;

                // Each child's own setter can push the value further down in turn.
                foreach (XMLRibbonCommand xmlRibbonCommand in this.Items)
                {
                    xmlRibbonCommand.IsDesigning = value;
                }
            }
        }

        /// <summary>
        /// The creator is bound to this box and gets a default-value creator bound to the same box,
        /// so new elements are made for this container.
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLRibbonCommandCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// Eagerly builds the control action for each direct child marked PreLoad whose CtrlAction
        /// is still null. Children that already have one are skipped, so calling this again adds
        /// nothing. Nested children are not visited here.
        /// </summary>
        public override void PreLoadCommand()
        {
            foreach (XMLRibbonCommand xmlRibbonCommand in this.Items)
            {
                if (xmlRibbonCommand.PreLoad && xmlRibbonCommand.CtrlAction == null)
                {
                    xmlRibbonCommand.BuildCtrlAction(null, null);
                }
            }
        }

        //读取并生成相关的box和group
        internal override bool Initialize(XmlElement xmlNodeBox)
        {
            // The base reads the attributes common to all commands first; the box-specific
            // attributes follow.
            base.Initialize(xmlNodeBox);

            try
            {
                // The comparison ignores case. Any other value, including an absent attribute,
                // leaves the box as RightToLeft.
                if (xmlNodeBox.GetAttribute(g_AttributionLayoutStyle).Equals(g_ValueVertical, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.BoxStyle = Janus.Windows.Ribbon.BoxStyle.TopToBottom;
                }
                else
                {
                    this.BoxStyle = Janus.Windows.Ribbon.BoxStyle.RightToLeft;
                }
            }
            catch
            {
            }

            try
            {
                // An empty attribute leaves ItemsSpace untouched. A non-numeric value makes
                // Convert.ToInt32 throw, the catch swallows it, and ItemsSpace is also left
                // untouched. For example, "8" gives a spacing of 8.
                string str_space = xmlNodeBox.GetAttribute(g_AttributionItemSpace);
                if (str_space.Length != 0)
                {
                    this.ItemsSpace = Convert.ToInt32(str_space);
                }
            }
            catch
            {
            }         
      
            {
                XMLRibbonCommand xmlCommand;

                // Only element children become commands; text and comment nodes are passed over.
                foreach (XmlNode childNode in xmlNodeBox.ChildNodes)
                {
                    if (childNode is XmlElement)
                    {
                        xmlCommand = null;

                        try
                        {
                            // Every child is built with the box's first plugin. A child that
                            // throws while being built is skipped, so the rest of the box still
                            // loads.
                            xmlCommand = XMLRibbonGroup.BuildCommand(PluginInfoList[0], this, childNode as XmlElement);
                        }
                        catch
                        {
                        }

                        if (xmlCommand != null)
                        {
                            //插入到相应Index的位置上                                                       
                            int index = this.Items.Count; //缺省值
                            // Scans backwards from the end for the last item whose Index is less
                            // than or equal to the new one, so items with equal Index keep their
                            // document order. For Indexes [1,3,5] and a new Index of 4: i=2 sees
                            // 5>4, so index drops to 2; i=1 sees 3<=4 and stops; the item goes in
                            // at position 2, giving [1,3,4,5].
                            for (int i = this.Items.Count - 1; i >= 0; i--)
                            {
                                if (this.Items[i].Index <= xmlCommand.Index)
                                {
                                    break;
                                }
                                index--;
                            }

                            // The scan can bring index down to 0 but never below it. An index
                            // equal to Count means the new item goes at the end.
                            if (index < 0 || index == this.Items.Count)
                            {
                                this.Items.Add(xmlCommand);
                            }
                            else
                            {
                                this.Items.Insert(index, xmlCommand);
                            }
                        }
                    }
                }

            }

            // Reports true only when at least one child was built, so a box whose children all
            // failed or were absent reports failure.
            return m_commands.Count > 0;
        }

        /// <summary>
        /// Treats otherCommand as a ribbon box of the same identity. Its container children are
        /// merged into matching ones here, and everything else is copied in.
        /// </summary>
        public override void Merge(XMLCommand otherCommand)
        {
            XMLRibbonBox ribbonBox = otherCommand as XMLRibbonBox;

            // Adds the other box's owners, so this box records every plugin that contributed to
            // it.
            AddPluginInfos(otherCommand.PluginInfoList);

            foreach (XMLRibbonCommand xmlRibbonCommand in ribbonBox.Items)
            {
                // A child is merged into an existing one only if it is a container, its Key is
                // non-empty and this box already holds that Key. Leaf commands are always copied,
                // even when a Key matches.
                if (xmlRibbonCommand.IsContainer && xmlRibbonCommand.Key != string.Empty && Items.Contains(xmlRibbonCommand.Key))
                {
                    XMLRibbonCommand groupInThis = Items[xmlRibbonCommand.Key];
                    groupInThis.Merge(xmlRibbonCommand);
                }
                else
                {
                    // CopyTo gets this box as the target for a child that has no counterpart here.
                    xmlRibbonCommand.CopyTo(this);
                }
            }
        }

        public Janus.Windows.Ribbon.BoxStyle BoxStyle
        {
            get
            {
                return m_boxStyle;
            }
            set
            {
                m_boxStyle = value;
            }
        }

        public int ItemsSpace
        {
            get
            {
                return this.m_itemsSpace;
            }
            set
            {
                this.m_itemsSpace = value;
            }
        }

        /// <summary>
        /// This is the live collection. Calling Add on it directly appends at the end and does not
        /// re-sort by Index.
        /// </summary>
        public XMLRibbonCommandCollection Items
        {
            get
            {
                return this.m_commands;
            }
        }

        /// <summary>
        /// The new element takes this box's design mode and is placed by Index through AddSubItem.
        /// It is then returned so the caller can fill it in.
        /// </summary>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommandBase command = this.XMLCreator.CreateElement(commandType);
            command.IsDesigning = this.IsDesigning;
            this.AddSubItem(command);

            return command;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            // The base builds the new box. Layout and spacing are copied next, and then each child
            // is copied in with the new box as the target.
            XMLRibbonBox newCommand = base.Clone(parent) as XMLRibbonBox;
            newCommand.BoxStyle = this.BoxStyle;
            newCommand.ItemsSpace = this.ItemsSpace;

            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].CopyTo(newCommand);
            }

            return newCommand;
        }

        /// <summary>
        /// Returns false when this box belongs to the given plugin alone, or when any child refuses
        /// the removal. An exception is logged and the result reached so far is returned.
        /// </summary>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool removeable = true;
            try
            {
                //如果此box中只有一个子项,且此子项属于要删除的插件,则不可删除
                if (PluginInfoList.Count == 1 && PluginInfoList[0] == pluginInfo)
                {
                    removeable = false;
                }
                else
                {
                    // Stops at the first child that refuses; the remaining children are not asked.
                    for (int i = 0; i < this.m_commands.Count; i++)
                    {
                        XMLRibbonCommand xmlRibbonCommand = this.m_commands[i];
                        if (!xmlRibbonCommand.CanRemovePluginInfo(pluginInfo))
                        {
                            removeable = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return removeable;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonBox newBox = null;
            try
            {
                // The base builds the plugin-specific box. The layout fields and children are
                // filled in only when the result really is a box.
                newBox = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonBox;
                if (newBox != null)
                {
                    newBox.BoxStyle = this.BoxStyle;
                    newBox.ItemsSpace = this.ItemsSpace;
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        // Each child makes its own copy for the plugin. A child that returns null
                        // is left out, and the others are appended in their existing sorted order.
                        XMLRibbonCommand xmlRibbonCommand = this.Items[i].SaveToPluginInfo(pluginInfo, newBox) as XMLRibbonCommand;
                        if (xmlRibbonCommand != null)
                        {
                            newBox.Items.Add(xmlRibbonCommand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newBox;
        }

        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base first applies the new plugin info to the box itself, and then each child
            // gets it too. An exception stops the remaining children and is logged.
            base.ChangePluginInfo(pluginInfo);

            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    this.Items[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override void ClearResources()
        {
            try
            {
                // The base resources are released before the children's. A failure partway through
                // leaves the later children uncleared and is logged.
                base.ClearResources();
                for (int i = 0; i < this.m_commands.Count; i++)
                {
                    this.m_commands[i].ClearResources();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void AddSubItem(XMLCommandBase subItem)
        {
            // A sub item that is not a ribbon command becomes null here. The Index read below then
            // throws, the error is logged, and nothing is added.
            XMLRibbonCommand xmlRibbonCommand = subItem as XMLRibbonCommand;
            try
            {
                //插入到相应Index的位置上                                                       
                int index = this.Items.Count; //缺省值
                // Uses the same backward scan as Initialize, so the new item lands after every
                // item with an Index less than or equal to its own.
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    if (this.Items[i].Index <= xmlRibbonCommand.Index)
                    {
                        break;
                    }
                    index--;
                }

                if (index < 0 || index == this.Items.Count)
                {
                    this.Items.Add(xmlRibbonCommand);
                }
                else
                {
                    this.Items.Insert(index, xmlRibbonCommand);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Places insertItem directly after preItem, or first when preItem is null. Its Index
        /// becomes preItem.Index + 1, or 0, and the items after it are renumbered if that new Index
        /// runs into theirs.
        /// </summary>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonCommand xmlRibbonCommandPre = preItem as XMLRibbonCommand;
                XMLRibbonCommand xmlRibbonCommandInsert = insertItem as XMLRibbonCommand;

                if (xmlRibbonCommandInsert != null)
                {
                    int index = 0;
                    //若为null,则插入到集合第一个
                    xmlRibbonCommandInsert.Index = 0;
                    if (xmlRibbonCommandPre != null)
                    {
                        // A preItem that is not in this box throws. The catch below logs the
                        // error, and no insertion happens.
                        if (!m_commands.Contains(xmlRibbonCommandPre))
                        {
                            throw new Exception("Error.");
                        }
                        index = m_commands.IndexOf(xmlRibbonCommandPre) + 1;
                        //设置序列号
                        xmlRibbonCommandInsert.Index = xmlRibbonCommandPre.Index + 1;
                    }
                    m_commands.Insert(index, xmlRibbonCommandInsert);

					//重排成员索引，直接在后面插入的也要设置索引
                    if (index + 1 < m_commands.Count && xmlRibbonCommandInsert.Index >= m_commands[index + 1].Index)
                    {
                        for (int i = index + 1; i < m_commands.Count; i++)
                        {
                            m_commands[i].Index = i - index + xmlRibbonCommandInsert.Index;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the box as an element with its index, id, label, layout style, visibility and
        /// custom property, then appends each child's element in list order. Returns null when no
        /// document is given.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement box = null;
            try
            {
                if (document != null)
                {
                    box = document.CreateElement(g_ControlBoxItem);
                    box.SetAttribute("index", this.Index.ToString());
                    box.SetAttribute(g_AttributionID, this.Key);
                    box.SetAttribute("label", this.Label);
                    // The layout is written as the BoxStyle enum name.
                    box.SetAttribute(g_AttributionLayoutStyle, this.m_boxStyle.ToString());
                    // The value is lower-cased, so True is written as "true".
                    box.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    box.SetAttribute(g_AttributionCustomProperty, CustomProperty);

                    for (int i = 0; i < this.m_commands.Count; i++)
                    {
                        XmlElement child = this.m_commands[i].ToXML(document);
                        box.AppendChild(child);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return box;
        }

        /// <summary>
        /// Returns true as soon as any direct child reports the given action type, and stops asking
        /// there. An exception is logged and the result reached so far is returned.
        /// </summary>
        internal override bool ContainsAction(Type ctrlActionType)
        {
            bool isFind = false;

            try
            {
                for (int i = 0; i < this.m_commands.Count; i++)
                {
                    isFind = this.m_commands[i].ContainsAction(ctrlActionType);
                    if (isFind)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isFind;
        }

        /// <summary>
        /// Sums the counts reported by the children; the box adds nothing for itself. There is no
        /// catch here, so a child's exception reaches the caller.
        /// </summary>
        internal override int GetCommandsCount()
        {
            int count = 0;
            for (int i = 0; i < this.m_commands.Count; i++)
            {
                count += this.m_commands[i].GetCommandsCount();
            }
            return count;
        }

        #endregion
    }
    #endregion

    #region XMLContextMenu
    /// <summary>
    /// A leaf command inside a context-menu group. It keeps the group it was created with in
    /// m_group, and that group is also passed to the base as the parent.
    /// </summary>
    internal class XMLContextMenuCommand : XMLCommand
    {
        protected XMLContextMenuGroup m_group;
        public XMLContextMenuGroup Group
        {
            get { return m_group; }
        }

        public XMLContextMenuCommand(PluginInfo pluginInfo, XMLContextMenuGroup group)
            :
            base(pluginInfo, group)
        {
            // The subclasses below overwrite this command type in their own constructors.
            this.m_commandType = XMLCommandType.Command;
            this.m_group = group;
        }

        public XMLContextMenuCommand(XMLContextMenuGroup group)
            :
            base(group)
        {
            this.m_commandType = XMLCommandType.Command;
            this.m_group = group;
        }

        /// <summary>
        /// Removes this command from its Parent's item list, with Parent read as a context-menu
        /// group. If Parent is not such a group, the cast gives null, the call throws, the error is
        /// logged and false is returned.
        /// </summary>
        protected override bool DoRemove()
        {
            bool isRemoved = false;
            try
            {
                XMLContextMenuGroup group = this.Parent as XMLContextMenuGroup;

                group.Items.Remove(this);
                isRemoved = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isRemoved;
        }
    }

    /// <summary>
    /// A context-menu button that adds a check state to the command. It writes that state to XML
    /// along with its other display attributes.
    /// </summary>
    internal class XMLContextMenuButton : XMLContextMenuCommand
    {
        /// <summary>
        /// Never holds children.
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Initialize sets this only to Checked or Unchecked.
        /// </summary>
        private CheckState m_checkState;

        public CheckState CheckState
        {
            get { return m_checkState; }
            set { m_checkState = value; }
        }

        public XMLContextMenuButton(PluginInfo pluginInfo, XMLContextMenuGroup group)
            :
            base(pluginInfo, group)
        {
            this.m_commandType = XMLCommandType.ContextMenuButton;
        }

        public XMLContextMenuButton(XMLContextMenuGroup group)
            :
            base(group)
        {
            this.m_commandType = XMLCommandType.ContextMenuButton;
        }

        /// <summary>
        /// Sets the button to Checked only when the check-state attribute matches the true value,
        /// ignoring case. Any other value, including an absent one, gives Unchecked. It returns
        /// true whatever the base returned.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);

            try
            {
                if (xmlNodeCommand.GetAttribute(g_AttributionCheckState).Equals(g_ValueTrue, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.CheckState = CheckState.Checked;
                }
                else
                {
                    this.CheckState = CheckState.Unchecked;
                }
            }
            catch
            {
            }

            return true;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLContextMenuButton newCommand = null;
            try
            {
                // The base builds the copy, and then the check state is carried over. If the copy
                // is not a button, the assignment throws, the error is logged and null is
                // returned.
                newCommand = base.Clone(parent) as XMLContextMenuButton;
                newCommand.CheckState = this.CheckState;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLContextMenuButton newCommand = null;
            try
            {
                // The check state is copied only when the base produced a button for this plugin.
                newCommand = base.SaveToPluginInfo(pluginInfo, parent) as XMLContextMenuButton;
                if (newCommand != null)
                    newCommand.CheckState = this.CheckState;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        /// <summary>
        /// Writes the button as an element with its display, action, image, shortcut, tip, help and
        /// custom attributes. Returns null when no document is given.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlElement = null;
            try
            {
                if (document != null)
                {
                    xmlElement = document.CreateElement(g_ControlButton);
                    xmlElement.SetAttribute("index", this.Index.ToString());
                    xmlElement.SetAttribute("label", this.Label);
                    xmlElement.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    // The preload attribute is written only when PreLoad is true.
                    if (this.PreLoad)
                    {
                        xmlElement.SetAttribute(g_AttributionPreLoad, this.PreLoad.ToString());
                    }

                    // The tri-state value is reduced to a bool, so Indeterminate is written the
                    // same as Unchecked.
                    bool isCheck = CheckState == CheckState.Checked;
                    xmlElement.SetAttribute(g_AttributionCheckState, isCheck.ToString().ToLower());
                    xmlElement.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
                    xmlElement.SetAttribute(g_OnAction, CtrlActionClass);
                    xmlElement.SetAttribute("image", this.ImageFile);
                    xmlElement.SetAttribute(g_AttributionShortcutKey, this.ShortCutKeys);
                    xmlElement.SetAttribute(g_AttributionScreenTip, this.Tooltip);
                    xmlElement.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlElement.SetAttribute(g_AttributionHelpURL, this.HelpURL);
                    xmlElement.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    SetAttributeCodeType(xmlElement);

                    // When there is dynamic code to store, it is appended as a CDATA child; when
                    // the call returns null, nothing is added.
                    XmlCDataSection xmlData = CreateDynamicCodeNode(document);
                    if (xmlData != null)
                    {
                        xmlElement.AppendChild(xmlData);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlElement;
        }
    }

    /// <summary>
    /// A context-menu button that opens a list of context-menu groups. Merge, Clone, save and XML
    /// all recurse into m_groups, and the groups are matched by Key during merges.
    /// </summary>
    internal class XMLContextMenuButtonDropdown : XMLContextMenuButton
    {
        private IXMLCreator m_xmlCreator;

        /// <summary>
        /// Marked as a container, since it holds groups.
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The creator makes context-menu groups owned by this drop-down, and its default values
        /// are bound to the same object.
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLContextMenuGroupCreator(this);
                    m_xmlCreator.DefaultValueCreator = new ContextMenuGroupDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// Groups in display order. AddSubItem inserts by Index, while Initialize and CreateElement
        /// append in the order they receive groups.
        /// </summary>
        private List<XMLContextMenuGroup> m_groups;

        public List<XMLContextMenuGroup> Groups
        {
            get { return m_groups; }
        }

        public XMLContextMenuButtonDropdown(PluginInfo pluginInfo, XMLContextMenuGroup group)
            :
            base(pluginInfo, group)
        {
            this.m_groups = new List<XMLContextMenuGroup>();
            this.m_commandType = XMLCommandType.ContextMenuButtonDropDown;
        }

        public XMLContextMenuButtonDropdown(XMLContextMenuGroup group)
            :
            base(group)
        {
            this.m_groups = new List<XMLContextMenuGroup>();
            this.m_commandType = XMLCommandType.ContextMenuButtonDropDown;
        }

        /// <summary>
        /// After the base and button attributes, this reads the Key. It then builds one group for
        /// each child of the sub-items node whose name is "group", using the first plugin info.
        /// Unlike the ribbon box, it does not catch a failing child here.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);

            this.Key = xmlNodeCommand.GetAttribute(g_AttributionID);

            XmlElement subItemsNode = xmlNodeCommand[g_NodeSubItems];

            if (subItemsNode != null)
            {
                foreach (XmlNode childXmlNode in subItemsNode.ChildNodes)
                {
                    XMLContextMenuGroup contextMenuGroup = null;

                    // The name test ignores case; elements with other names are skipped.
                    if (childXmlNode.LocalName.Equals("group", StringComparison.CurrentCultureIgnoreCase))
                    {
                        contextMenuGroup = XMLContextMenuGroup.BuildMenuGroup(PluginInfoList[0], this, childXmlNode as XmlElement);
                    }

                    // A group builder that returns null adds nothing.
                    if (contextMenuGroup != null)
                    {
                        m_groups.Add(contextMenuGroup);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds the other drop-down's owners. Each incoming group whose Key matches one already
        /// here, ignoring case, is merged into it; any group with no match is copied in with this
        /// drop-down as the target.
        /// </summary>
        public override void Merge(XMLCommand otherCommand)
        {

            XMLContextMenuButtonDropdown merger = otherCommand as XMLContextMenuButtonDropdown;

            AddPluginInfos(otherCommand.PluginInfoList);

            foreach (XMLContextMenuGroup group in merger.Groups)
            {
                bool isSame = false;

                foreach (XMLContextMenuGroup childInThis in this.Groups)
                {
                    if (childInThis.Key.Equals(group.Key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        childInThis.Merge(group);

                        isSame = true;

                        // Only the first matching group receives the merge.
                        break;
                    }
                }

                if (!isSame)
                {
                    group.CopyTo(this);
                }
            }

        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLContextMenuButtonDropdown newCommand = null;
            try
            {
                // The base builds the copy and carries over the check state. The Key and every
                // group are then added, with each group copied into the new drop-down.
                newCommand = base.Clone(parent) as XMLContextMenuButtonDropdown;
                newCommand.Key = this.Key;

                for (int i = 0; i < this.m_groups.Count; i++)
                {
                    this.m_groups[i].CopyTo(newCommand);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        /// <summary>
        /// Returns false as soon as any group refuses the removal. Unlike the ribbon box, it does
        /// not look at its own plugin list.
        /// </summary>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool removeable = true;
            try
            {
                for (int i = 0; i < this.m_groups.Count; i++)
                {
                    XMLContextMenuGroup xmlRibbonCommand = this.m_groups[i];
                    if (!xmlRibbonCommand.CanRemovePluginInfo(pluginInfo))
                    {
                        removeable = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return removeable;
        }

        /// <summary>
        /// The new group is always appended at the end of m_groups, whatever its Index. A failure
        /// is logged and null returned.
        /// </summary>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLContextMenuGroup subGroup = null;
            try
            {
                subGroup = XMLCreator.CreateElement(commandType) as XMLContextMenuGroup;
                this.m_groups.Add(subGroup);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return subGroup;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLContextMenuButtonDropdown newCommand = null;
            try
            {
                newCommand = base.SaveToPluginInfo(pluginInfo, parent) as XMLContextMenuButtonDropdown;

                if (newCommand != null)
                {
                    // The Key and the plugin-specific copy of each group are added. Groups that
                    // return null for this plugin are left out.
                    newCommand.Key = this.Key;
                    for (int i = 0; i < this.m_groups.Count; i++)
                    {
                        XMLContextMenuGroup xmlRibbonCommand = this.m_groups[i].SaveToPluginInfo(pluginInfo, newCommand) as XMLContextMenuGroup;
                        if (xmlRibbonCommand != null)
                        {
                            newCommand.Groups.Add(xmlRibbonCommand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        public override void AddSubItem(XMLCommandBase subItem)
        {
            // A sub item that is not a context-menu group becomes null here. The Index read below
            // then throws, the error is logged, and nothing is added.
            XMLContextMenuGroup xmlContextMenuGroup = subItem as XMLContextMenuGroup;
            try
            {
                //插入到相应Index的位置上                                                       
                int index = this.Groups.Count; //缺省值
                // Uses the backward scan from the ribbon box: the group lands after every group
                // whose Index is less than or equal to its own.
                for (int i = this.Groups.Count - 1; i >= 0; i--)
                {
                    if (this.Groups[i].Index <= xmlContextMenuGroup.Index)
                    {
                        break;
                    }
                    index--;
                }

                if (index < 0 || index == this.Groups.Count)
                {
                    this.Groups.Add(xmlContextMenuGroup);
                }
                else
                {
                    this.Groups.Insert(index, xmlContextMenuGroup);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Writes the same attributes as a plain button, plus id, size mode and style. Groups are
        /// nested under a sub-items element only when there is at least one.
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlElement = null;
            try
            {
                if (document != null)
                {
                    xmlElement = document.CreateElement(g_ControlButtonDropdown);
                    xmlElement.SetAttribute("index", this.Index.ToString());
                    xmlElement.SetAttribute(g_AttributionID, this.Key);
                    xmlElement.SetAttribute("label", this.Label);
                    xmlElement.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    if (this.PreLoad)
                    {
                        // The preload attribute is written only when true, and in lower case.
                        xmlElement.SetAttribute(g_AttributionPreLoad, this.PreLoad.ToString().ToLower());
                    }

                    bool isCheck = CheckState == CheckState.Checked;
                    xmlElement.SetAttribute(g_AttributionCheckState, isCheck.ToString().ToLower());
                    xmlElement.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
                    xmlElement.SetAttribute(g_OnAction, CtrlActionClass);
                    xmlElement.SetAttribute(g_AttributionSize, this.SizeMode.ToString());
                    xmlElement.SetAttribute("image", this.ImageFile);
                    xmlElement.SetAttribute(g_AttributionStyle, this.Style.ToString());
                    xmlElement.SetAttribute(g_AttributionShortcutKey, this.ShortCutKeys);
                    xmlElement.SetAttribute(g_AttributionScreenTip, this.Tooltip);
                    xmlElement.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlElement.SetAttribute(g_AttributionHelpURL, this.HelpURL);
                    xmlElement.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    SetAttributeCodeType(xmlElement);

                    // With no groups, no sub-items element is written at all.
                    if (m_groups.Count > 0)
                    {
                        XmlElement xmlItems = document.CreateElement(g_NodeSubItems);
                        for (int i = 0; i < m_groups.Count; i++)
                        {
                            XmlElement xmlCommand = m_groups[i].ToXML(document);
                            xmlItems.AppendChild(xmlCommand);
                        }
                        xmlElement.AppendChild(xmlItems);
                    }

                    XmlCDataSection xmlData = CreateDynamicCodeNode(document);
                    if (xmlData != null)
                    {
                        xmlElement.AppendChild(xmlData);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlElement;
        }

        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base first applies the new plugin info to the drop-down itself, and then each
            // group gets it in list order. An exception stops the remaining groups and is logged.
            base.ChangePluginInfo(pluginInfo);

            try
            {
                for (int i = 0; i < m_groups.Count; i++)
                {
                    m_groups[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    #endregion

    #region DockBar
    /// <summary>
    /// 二级菜单类
    /// </summary>
    internal class XMLDockBarBase : XMLCommandBase,IComparable<XMLDockBarBase>,IComparer<XMLDockBarBase>
    {
        /// <summary>
        /// 停靠状态
        /// </summary>
        protected UIPanelDockState m_dockState;

        /// <summary>
        /// Initialize sets this to Docked only when the dock-state attribute matches the docked
        /// value; any other value gives Floating.
        /// </summary>
        public UIPanelDockState DockState
        {
            get
            {
                return m_dockState;
            }
            set
            {
                m_dockState = value;
            }
        }

        /// <summary>
        /// 窗口可视性
        /// </summary>
        protected bool m_visible = true;

        /// <summary>
        /// Starts as true. Initialize clears it only when the visible attribute matches the false
        /// value. When the attribute is absent, reading its Value throws, the catch swallows it,
        /// and the bar stays visible.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        /// <summary>
        /// 停靠样式
        /// </summary>
        protected DockStyle m_dockStyle = DockStyle.Left;

        /// <summary>
        /// Left is the default, and also the fallback for any docking name GetDockStyle does not
        /// recognise.
        /// </summary>
        public DockStyle DockStyle
        {
            get
            {
                return m_dockStyle;
            }
            set
            {
                m_dockStyle = value;
            }
        }

        /// <summary>
        /// 浮动位置
        /// </summary>
        protected Point m_floatingLocation = Point.Empty;

        /// <summary>
        /// Stays Point.Empty unless Initialize parses an "x,y" pair.
        /// </summary>
        public Point FloatingLocation
        {
            get
            {
                return m_floatingLocation;
            }
            set
            {
                m_floatingLocation = value;
            }
        }

        /// <summary>
        /// 二级停靠窗体大小
        /// </summary>
        protected System.Drawing.Size m_size = new System.Drawing.Size(200, 200);

        /// <summary>
        /// Starts at 200 by 200 until Initialize parses a "width,height" pair.
        /// </summary>
        public System.Drawing.Size Size
        {
            get
            {
                return m_size;
            }
            set
            {
                m_size = value;
            }
        }

        /// <summary>
        /// 二级停靠窗体自动隐藏
        /// </summary>
        protected bool m_autoHide;

        public bool AutoHide
        {
            get
            {
                return m_autoHide;
            }
            set
            {
                m_autoHide = value;
            }
        }

        protected string m_customProperty = string.Empty;

        public string CustomProperty
        {
            get
            {
                return m_customProperty;
            }
            set
            {
                m_customProperty = value;
            }
        }

        /// <summary>
        /// Registers the given plugin as an owner. SaveToPluginInfo uses this constructor so each
        /// copy is owned by one plugin.
        /// </summary>
        public XMLDockBarBase(PluginInfo pluginInfo, XMLCommandBase group)
            :
            base(group)
        {
            AddPluginInfo(pluginInfo);
        }

        /// <summary>
        /// Adds no plugin info. Clone uses this constructor and then copies the full plugin list
        /// itself.
        /// </summary>
        public XMLDockBarBase(XMLCommandBase group)
            :
            base(group)
        {
        }

        /// <summary>
        /// Each attribute is read inside its own try, so a bad or missing value leaves only that
        /// field at its default and does not stop the fields after it. Always returns true.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNode)
        {
            base.Initialize(xmlNode);
            try
            {
                string value = string.Empty;

                #region Visible
                try
                {
                    value = xmlNode.Attributes[g_AttributionVisible].Value.ToString();
                    this.m_visible = !value.Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
                }
                catch
                {

                }
                #endregion

                #region ID
                try
                {
                    this.Key = xmlNode.GetAttribute(g_AttributionID);
                }
                catch
                {
                }
                #endregion

                #region Index
                // A missing index attribute makes Convert.ToInt32 throw, which is swallowed, so
                // Index keeps its current value.
                string indexValue = xmlNode.GetAttribute("index");
                try
                {
                    Index = Convert.ToInt32(indexValue);
                }
                catch
                {
                }
                #endregion

                #region 停靠窗口停靠样式
                try
                {
                    // The docking name is mapped to a DockStyle by GetDockStyle, which never
                    // throws for an unknown name but falls back to Left.
                    this.m_dockStyle = GetDockStyle(xmlNode.GetAttribute(g_AttributionDocksite));
                }
                catch
                {
                }
                #endregion

                #region DockState
                try
                {
                    value = xmlNode.GetAttribute(g_AttributionDockstate);
                    if (value.ToLower().Equals(g_ValueDocked, StringComparison.CurrentCultureIgnoreCase))//停靠
                    {
                        this.m_dockState = UIPanelDockState.Docked;
                    }
                    else//浮动
                    {
                        this.m_dockState = UIPanelDockState.Floating;
                    }
                }
                catch
                {
                }
                #endregion

                #region 浮动窗口位置
                try
                {
                    // Splits on commas, so "120,80" becomes (120, 80). A value with fewer than two
                    // parts, or with non-numbers, throws and leaves the location unchanged.
                    string[] values = xmlNode.GetAttribute(g_AttributionFloatingLocation).Split(',');
                    this.m_floatingLocation = new Point(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]));
                }
                catch
                {
                }
                #endregion

                #region 停靠窗口大小
                try
                {
                    xmlNode.GetAttribute(g_AttributionDocksite);
                    // Parsed the same way as the location, so "300,250" gives a width of 300 and a
                    // height of 250.
                    string[] values = xmlNode.GetAttribute(g_AttributionSize).Split(',');
                    this.m_size = new Size(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]));
                }
                catch
                {
                }
                #endregion

                #region 二级停靠窗体是否自动隐藏

                try
                {
                    // Auto-hide is on only when the attribute matches the true value; an absent
                    // attribute turns it off.
                    this.m_autoHide = xmlNode.GetAttribute(g_AttributionAutoHide).ToLower().Equals(g_ValueTrue, StringComparison.CurrentCultureIgnoreCase);
                }
                catch
                {
                }
                #endregion

                #region 自定义属性
                try
                {
                    this.m_customProperty = xmlNode.GetAttribute(g_AttributionCustomProperty);
                }
                catch
                {
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return true;
        }

        /// <summary>
        /// Builds a new XMLDockBar or XMLDockBarGroup to match this object's runtime type. It then
        /// copies the owners, Key, Index and every layout field onto it. A failure is logged, and
        /// the partly filled copy or null is returned.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLDockBarBase newCommand = null;
            try
            {
                #region 创建
                if (this is XMLDockBar)
                {
                    newCommand = new XMLDockBar(parent);
                }
                else if (this is XMLDockBarGroup)
                {
                    newCommand = new XMLDockBarGroup(parent);
                }
                #endregion

                newCommand.AddPluginInfos(this.PluginInfoList);
                newCommand.Key = this.Key;
                newCommand.DockState = this.m_dockState;
                newCommand.Visible = this.m_visible;
                newCommand.DockStyle = this.m_dockStyle;
                newCommand.FloatingLocation = this.m_floatingLocation;
                newCommand.Size = this.m_size;
                newCommand.AutoHide = this.m_autoHide;
                newCommand.CustomProperty = this.m_customProperty;
                newCommand.Index = this.Index;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        /// <summary>
        /// Produces a copy only when this bar lists the given plugin among its owners; otherwise it
        /// returns null. The copy is owned by that plugin alone and carries the same Key, Index and
        /// layout fields.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLDockBarBase newCommand = null;
            try
            {
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    #region 创建该实例
                    if (this is XMLDockBar)
                    {
                        newCommand = new XMLDockBar(pluginInfo, parent);
                    }
                    else if (this is XMLDockBarGroup)
                    {
                        newCommand = new XMLDockBarGroup(pluginInfo, parent);
                    }
                    #endregion

                    newCommand.Key = this.Key;
                    newCommand.DockState = this.m_dockState;
                    newCommand.Visible = this.m_visible;
                    newCommand.DockStyle = this.m_dockStyle;
                    newCommand.FloatingLocation = this.m_floatingLocation;
                    newCommand.Size = this.m_size;
                    newCommand.AutoHide = this.m_autoHide;
                    newCommand.CustomProperty = this.m_customProperty;
                    newCommand.Index = this.Index;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newCommand;
        }

        /// <summary>
        /// 获取停靠样式
        /// </summary>
        /// <param name="dockStyleName">停靠样式名称</param>
        /// <returns></returns>
        protected DockStyle GetDockStyle(string dockStyleName)
        {
            // The name is lower-cased before matching. The document value maps to Fill, and
            // anything unrecognised falls back to Left.
            DockStyle dockStyle = DockStyle.Left;
            switch (dockStyleName.ToLower())
            {
                case g_ValueLeft:
                    dockStyle = DockStyle.Left;
                    break;
                case g_ValueDocument:
                    dockStyle = DockStyle.Fill;
                    break;
                case g_ValueTop:
                    dockStyle = DockStyle.Top;
                    break;
                case g_ValueBottom:
                    dockStyle = DockStyle.Bottom;
                    break;
                case g_ValueRight:
                    dockStyle = DockStyle.Right;
                    break;
                default:
                    dockStyle = DockStyle.Left;
                    break;
            }

            return dockStyle;
        }

        /// <summary>
        /// Removes this bar from its parent's DockBars list. The parent may be the top-level
        /// dock-bar collection or a dock-bar group. For any other parent, or on an exception, it
        /// returns false.
        /// </summary>
        protected override bool DoRemove()
        {
            bool isRemoved = false;
            try
            {
                if (Parent is XMLDockBars)
                {
                    isRemoved = (Parent as XMLDockBars).DockBars.Remove(this as XMLDockBarBase);
                }
                else if (Parent is XMLDockBarGroup)
                {
                    isRemoved = (Parent as XMLDockBarGroup).DockBars.Remove(this as XMLDockBarBase);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isRemoved;
        }

        /// <summary>
        /// Formats a size as "width,height", so 200 by 200 becomes "200,200". This is the format
        /// Initialize parses back into m_size.
        /// </summary>
        internal static string ConvertToString(System.Drawing.Size size)
        {
            string floatingPosition = string.Empty;
            try
            {
                floatingPosition = size.Width.ToString() + "," + size.Height.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return floatingPosition;
        }

        /// <summary>
        /// Formats a point as "x,y", so (120, 80) becomes "120,80". This matches the
        /// floating-location format Initialize reads.
        /// </summary>
        internal static string ConvertToString(System.Drawing.Point point)
        {
            string pointText = string.Empty;
            try
            {
                pointText = point.X.ToString() + "," + point.Y.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return pointText;
        }

        #region IComparable<DockBarBase> 成员

        /// <summary>
        /// Orders bars by ascending Index. For example, Index 3 against Index 5 gives -2, so the
        /// bar with Index 3 sorts first.
        /// </summary>
        public int CompareTo(XMLDockBarBase other)
        {
            return this.Index - other.Index;
        }

        #endregion

        #region IComparer<DockBarBase> 成员

        /// <summary>
        /// The same ascending-Index ordering as CompareTo, offered as a comparer for sorting lists
        /// of bars.
        /// </summary>
        public int Compare(XMLDockBarBase x, XMLDockBarBase y)
        {
            return x.Index - y.Index;
        }

        #endregion
    }

    /// <summary>
    /// A plain holder for a camera's heading, tilt, altitude, altitude mode, latitude and
    /// longitude. Every value starts at its field initializer and can be changed through its
    /// property.
    /// </summary>
    internal class XMLCamera : XMLBase
    {
        protected double m_heading;
        public double Heading
        {
            get
            {
                return m_heading;
            }
            set
            {
                m_heading = value;
            }
        }

        protected double m_tilt;
        public double Tilt
        {
            get
            {
                return m_tilt;
            }
            set
            {
                m_tilt = value;
            }
        }

        protected double m_altitude = 10288740.295664427;
        public double Altitude
        {
            get
            {
                return m_altitude;
            }
            set
            {
                m_altitude = value;
            }
        }

        /// <summary>
        /// The altitude defaults to being measured relative to the ground.
        /// </summary>
        protected SuperMap.Data.AltitudeMode m_altitudeMode = SuperMap.Data.AltitudeMode.RelativeToGround;
        public SuperMap.Data.AltitudeMode AltitudeMode
        {
            get
            {
                return m_altitudeMode;
            }
            set
            {
                m_altitudeMode = value;
            }
        }

        protected double m_latitude = 36.05;
        public double Latitude
        {
            get
            {
                return m_latitude;
            }
            set
            {
                m_latitude = value;
            }
        }

        protected double m_longitude = 108.69;
        public double Longitude
        {
            get
            {
                return m_longitude;
            }
            set
            {
                m_longitude = value;
            }
        }

        public XMLCamera(XmlElement xmlElement)
        {
        }
    }
    #endregion
}
