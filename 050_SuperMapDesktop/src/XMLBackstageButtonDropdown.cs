/*
 * Models a backstage-view button with a dropdown list of child commands, as read from and written
 * to the ribbon XML configuration. Children live in m_commands ordered by their Index, and
 * Initialize and AddSubItem use the same backward insertion scan to keep that order. InsertSubItem
 * instead places a child directly after a given one and renumbers the children that follow when
 * their indexes collide. Merge, Clone, SaveToPluginInfo, ChangePluginInfo, IsDesigning and
 * ClearResources each carry their work on to the children, so the whole subtree stays in step.
 * ToXML writes the button's attributes plus a sub-items element holding every child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 后台视图下具有子列表的按钮命令类。
    /// </summary>
    internal class XMLBackstageButtonDropdown : XMLRibbonButton
    {
        /// <summary>
        /// The child commands, also exposed as Items. Additions made through Items.Add, and by
        /// SaveToPluginInfo, append without sorting by Index.
        /// </summary>
        private XMLRibbonCommandCollection m_commands = new XMLRibbonCommandCollection();
        /// <summary>
        /// Starts as SplitButton. Clone and SaveToPluginInfo copy it to the new object, and ToXML
        /// writes it out.
        /// </summary>
        private DropDownButtonStyle m_dropdownButtonStyle = DropDownButtonStyle.SplitButton;
        private IXMLCreator m_xmlCreator;

        /// <summary>
        /// 获取一个值，该值指示是否处于设计状态。
        /// </summary>
        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            // The flag is pushed to every child, so designing mode covers the whole dropdown.
            // CreateElement also gives each newly created child the current flag.
            internal set
            {
                base.IsDesigning = value;
                for (int i = 0; i < this.m_commands.Count; i++)
                {
                    this.m_commands[i].IsDesigning = value;
                }
            }
        }

        /// <summary>
        /// Reporting true makes Merge in a containing command merge into this dropdown by Key
        /// instead of copying it.
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return true;
            }
        }

        internal override IXMLCreator XMLCreator
        {
            get
            {
                // The creator is built on first access and reused afterwards. Its default-value
                // creator is attached before it is first returned.
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLRibbonCommandCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }

                return m_xmlCreator;
            }
        }

        /// <summary>
        /// 获取所有自插子项的对象集合。
        /// </summary>
        public XMLRibbonCommandCollection Items
        {
            get
            {
                return this.m_commands;
            }
        }

        /// <summary>
        /// 设置或者获取按钮下拉菜单的样式。
        /// </summary>
        public DropDownButtonStyle DropdownButtonStyle
        {
            get
            {
                return this.m_dropdownButtonStyle;
            }
            set
            {
                this.m_dropdownButtonStyle = value;
            }
        }

        /// <summary>
        /// 初始化一个新的<see cref="XMLBackstageButtonDropdown"/>的实例。
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        public XMLBackstageButtonDropdown(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.BackstageButtonDropDown;
        }

        /// <summary>
        /// 初始化一个新的<see cref="XMLBackstageButtonDropdown"/>的实例。
        /// </summary>
        /// <param name="parent"></param>
        public XMLBackstageButtonDropdown(XMLCommandBase parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.BackstageButtonDropDown;
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            // Key comes from the ID attribute, and Merge uses it to match this dropdown against
            // another with the same key.
            this.Key = xmlNodeCommand.GetAttribute(XMLCommand.g_AttributionID);

            // If the sub-items element is missing, the list stays empty and Initialize still
            // returns true.
            XmlElement xmlNodeSubItems = xmlNodeCommand[XMLCommand.g_NodeSubItems];
            if (xmlNodeSubItems != null)
            {
                foreach (XmlNode xmlNodeCurrent in xmlNodeSubItems.ChildNodes)
                {
                    // Non-element children, such as comments or whitespace text, are skipped.
                    if (xmlNodeCurrent is XmlElement)
                    {
                        // Elements that BuildCommand does not recognise come back as null and are
                        // dropped.
                        XMLRibbonCommand form = this.BuildCommand(this, xmlNodeCurrent as XmlElement);
                        if (form != null)
                        {
                            // The scan runs backward from the end, lowering pos past each item
                            // whose Index is greater than the new one. For indexes [1,3,5] and a
                            // new 4: at i=2, 5>4 so pos becomes 2; at i=1, 3<=4 so the loop
                            // breaks, and 4 is inserted at 2, giving [1,3,4,5]. An equal Index
                            // goes after the existing items, so ties keep their XML order.
                            int pos = this.Items.Count;
                            for (int i = Items.Count - 1; i >= 0; i--)
                            {
                                if (Items[i].Index <= form.Index)
                                {
                                    break;
                                }
                                pos--;
                            }

                            // pos equal to Count means no existing item has a larger Index, so the
                            // child is appended.
                            if (pos < 0 || pos == Items.Count)
                            {
                                this.Items.Add(form);
                            }
                            else
                            {
                                this.Items.Insert(pos, form);
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 根据提供的节点创建一个带有相应部件属性的对象。
        /// </summary>
        /// <param name="parent">父级对象。</param>
        /// <param name="xmlNodeCommand">一个Xml节点，该节点存放着Ribbon的部件信息。</param>
        /// <returns></returns>
        public XMLRibbonCommand BuildCommand(XMLCommandBase parent, XmlElement xmlNodeCommand)
        {
            // Only button and separator element names produce a child; any other name returns
            // null. Every child is created with this dropdown's first plugin info, so
            // PluginInfoList must hold at least one entry.
            XMLRibbonCommand command = null;
            if (xmlNodeCommand.LocalName.Equals(XMLCommand.g_ControlButton))
            {
                command = new XMLRibbonButton(this.PluginInfoList[0], parent);
            }
            else if (xmlNodeCommand.LocalName.Equals(XMLCommand.g_ControlSeparator))
            {
                command = new XMLRibbonSeparator(this.PluginInfoList[0], parent);
            }

            if (command != null)
            {
                // The child reads its own attributes from the element before it is returned to the
                // caller.
                command.Initialize(xmlNodeCommand);
            }

            return command;
        }

        /// <summary>
        /// 将另一个XMLCommand进行合并。
        /// </summary>
        /// <param name="otherCommand"></param>
        public override void Merge(XMLCommand otherCommand)
        {
            // otherCommand is expected to be an XMLBackstageButtonDropdown; the cast result is
            // used without a null check.
            XMLBackstageButtonDropdown otherDropdown = otherCommand as XMLBackstageButtonDropdown;
            // The other dropdown's plugin infos are added before its children are processed.
            this.AddPluginInfos(otherCommand.PluginInfoList);
            foreach (XMLRibbonCommand otherItem in otherDropdown.Items)
            {
                // Container children with a non-empty Key already present here are merged
                // recursively into the matching child. Every other child, including buttons,
                // separators, keyless containers and new keys, is passed to CopyTo with this
                // dropdown as the target.
                if (otherItem.IsContainer
                    && otherItem.Key != string.Empty
                    && this.Items.Contains(otherItem.Key))
                {
                    XMLRibbonCommand thisItem = this.Items[otherItem.Key];
                    thisItem.Merge(otherItem);
                }
                else
                {
                    otherItem.CopyTo(this);
                }
            }
        }

        /// <summary>
        /// 克隆对象。
        /// </summary>
        /// <param name="parent">父级对象。</param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLBackstageButtonDropdown dropdown = null;

            try
            {
                // base.Clone must return an XMLBackstageButtonDropdown. Otherwise the next line
                // throws, the exception is logged, and null is returned.
                dropdown = base.Clone(parent) as XMLBackstageButtonDropdown;
                dropdown.DropdownButtonStyle = this.m_dropdownButtonStyle;

                // Children are copied into the new dropdown through CopyTo, not shared with it.
                for (int i = 0; i < this.m_commands.Count; i++)
                {
                    this.m_commands[i].CopyTo(dropdown);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dropdown;
        }

        /// <summary>
        /// 添加子项。
        /// </summary>
        /// <param name="subItem"></param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            XMLRibbonCommand subCommand = subItem as XMLRibbonCommand;
            //用插入排序的方式加入到该集合中，按照子项的Index进行排序
            try
            {
                // This uses the same backward scan as Initialize: the new item lands after every
                // item whose Index is less than or equal to its own.
                int pos = Items.Count;
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    if (Items[i].Index <= subCommand.Index)
                    {
                        break;
                    }
                    pos--;
                }

                if (pos < 0 || pos == Items.Count)
                {
                    Items.Add(subCommand);
                }
                else
                {
                    Items.Insert(pos, subCommand);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将子项插入到指定子项之后。
        /// </summary>
        /// <param name="preItem">前一个子项。</param>
        /// <param name="insertItem">要插入的子项。</param>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonCommand preCommand = preItem as XMLRibbonCommand;
                XMLRibbonCommand insertCommand = insertItem as XMLRibbonCommand;
                if (insertCommand != null)
                {
                    // With no preceding item, the new command goes to the front and its Index is
                    // reset to 0.
                    int addPos = 0;
                    insertCommand.Index = 0;
                    if (preCommand != null)
                    {
                        if (!this.m_commands.Contains(preCommand))
                        {
                            // A preceding item that is not in this list raises an exception, which
                            // the catch below logs, so nothing is inserted.
                            throw new Exception("Error.");
                        }

                        addPos = this.m_commands.IndexOf(preCommand) + 1;
                        insertCommand.Index = preCommand.Index + 1;
                    }

                    this.m_commands.Insert(addPos, insertCommand);
                    // Renumbering happens only when the new Index reaches the next item's Index.
                    // For [0,1,2] with the new item placed after Index 0: addPos is 1 and the new
                    // Index is 1, and since 1>=1 the following items become 2 and 3, giving
                    // [0,1,2,3]. If the next item had Index 5, nothing would be renumbered.
                    if (addPos + 1 < m_commands.Count && insertCommand.Index >= m_commands[addPos + 1].Index)
                    {
                        for (int i = addPos + 1; i < this.m_commands.Count; i++)
                        {
                            m_commands[i].Index = (i - addPos) + insertCommand.Index;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool canDelete = true;
            try
            {
                // Removal is refused when the given plugin info is this dropdown's only one.
                // Otherwise any child that refuses blocks removal for the whole dropdown.
                if (this.PluginInfoList.Count == 1
                    && this.PluginInfoList[0] == pluginInfo)
                {
                    canDelete = false;
                }
                else
                {
                    for (int i = 0; i < this.m_commands.Count; i++)
                    {
                        XMLRibbonCommand xmlCommand = this.m_commands[i];
                        if (!xmlCommand.CanRemovePluginInfo(pluginInfo))
                        {
                            canDelete = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return canDelete;
        }

        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLRibbonCommand command = null;
            try
            {
                // The creator picks the concrete child type. The new child takes the designing
                // flag and is placed in Index order through AddSubItem. A result that is not an
                // XMLRibbonCommand fails at the next line, the exception is logged, and null is
                // returned.
                command = this.XMLCreator.CreateElement(commandType) as XMLRibbonCommand;
                command.IsDesigning = this.IsDesigning;
                this.AddSubItem(command);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return command;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLBackstageButtonDropdown dropdown = null;

            try
            {
                // If the base returns null, the children are not saved and null is returned.
                dropdown = base.SaveToPluginInfo(pluginInfo, parent) as XMLBackstageButtonDropdown;
                if (dropdown != null)
                {
                    dropdown.DropdownButtonStyle = this.m_dropdownButtonStyle;

                    for (int i = 0; i < this.m_commands.Count; i++)
                    {
                        // Each child is saved for the same plugin info with the new dropdown as
                        // its parent. Children that return null are left out, and the rest are
                        // appended in their current order.
                        XMLRibbonCommand command = this.m_commands[i].SaveToPluginInfo(pluginInfo, dropdown) as XMLRibbonCommand;
                        if (command != null)
                        {
                            dropdown.Items.Add(command);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dropdown;
        }

        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base call sits outside the try, so its exceptions reach the caller; only the
            // loop over the children is guarded.
            base.ChangePluginInfo(pluginInfo);

            try
            {
                for (int i = 0; i < this.m_commands.Count; i++)
                {
                    this.m_commands[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlNode = null;
            try
            {
                if (document != null)
                {
                    xmlNode = document.CreateElement(XMLCommand.g_ControlButtonDropdown);
                    // Boolean attributes are written in lowercase, as "true" or "false". Only
                    // CheckState.Checked counts as checked, so Indeterminate is written as false.
                    xmlNode.SetAttribute("index", this.Index.ToString());
                    xmlNode.SetAttribute(XMLCommand.g_AttributionID, Key);
                    xmlNode.SetAttribute("label", this.Label);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionVisible, this.Visible.ToString().ToLower());
                    bool boolTemp = CheckState == CheckState.Checked;
                    xmlNode.SetAttribute(XMLCommand.g_AttributionCheckState, boolTemp.ToString().ToLower());
                    xmlNode.SetAttribute(XMLCommand.g_AttributionAssemblyName, this.AssemblyFileName);
                    xmlNode.SetAttribute(XMLCommand.g_OnAction, CtrlActionClass);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionSize, this.SizeMode.ToString());
                    xmlNode.SetAttribute("image", this.ImageFile);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionDropDownStyle, this.DropdownButtonStyle.ToString());
                    xmlNode.SetAttribute(XMLCommand.g_AttributionStyle, this.Style.ToString());
                    xmlNode.SetAttribute(XMLCommand.g_AttributionShortcutKey, this.ShortCutKeys);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionScreenTip, this.Tooltip);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionScreenTipImage, this.TooltipImageFile);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionHelpURL, this.HelpURL);
                    xmlNode.SetAttribute(XMLCommand.g_AttributionCustomProperty, this.CustomProperty);

                    // The sub-items element is written only when there are children, which matches
                    // Initialize accepting a missing one.
                    if (m_commands.Count > 0)
                    {
                        XmlElement commandsNode = document.CreateElement(XMLCommand.g_NodeSubItems);
                        for (int i = 0; i < m_commands.Count; i++)
                        {
                            XmlElement subNode = m_commands[i].ToXML(document);
                            commandsNode.AppendChild(subNode);
                        }

                        xmlNode.AppendChild(commandsNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlNode;
        }

        internal override void ClearResources()
        {
            try
            {
                // The base is cleared first, then the children. All of this runs in one try, so an
                // exception from one child skips the children after it.
                base.ClearResources();

                for (int i = 0; i < m_commands.Count; i++)
                {
                    this.m_commands[i].ClearResources();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
