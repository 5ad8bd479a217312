/*
 * Models a drop-down ribbon button that owns an ordered list of sub-commands, exposed as Items.
 * Initialize reads the button's attributes and builds sub-commands from the subItems element, and
 * ToXML writes the same data back. Initialize, AddSubItem and InsertSubItem keep sub-commands
 * ordered by Index. Design mode, plugin changes, resource clearing, saving, action lookup and
 * counting first run the base button's version and then recurse into each sub-command. Most
 * methods catch errors and write them to the application output.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon工具栏下下拉按钮项
    /// </summary>
    internal class XMLRibbonButtonDropdown : XMLRibbonButton
    {
        private XMLRibbonCommandCollection m_commands = new XMLRibbonCommandCollection();
        /// <summary>
        /// SplitButton is the default, and Initialize falls back to it whenever the attribute is
        /// anything but the drop-down value.
        /// </summary>
        private DropDownButtonStyle m_dropdownButtonStyle = DropDownButtonStyle.SplitButton;

        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                // Set on the button first, then on each sub-command.
                base.IsDesigning = value;
                foreach (XMLRibbonCommand command in m_commands)
                {
                    command.IsDesigning = value;
                }
            }
        }

        internal override bool IsContainer
        {
            get
            {
                // True marks this button as holding sub-commands. Merge below merges a same-key
                // item into an existing one only when that item reports IsContainer.
                return true;
            }
        }

        private IXMLCreator m_xmlCreator;

        internal override IXMLCreator XMLCreator
        {
            get
            {
                // Created on first access. Sub-commands made through CreateElement come from this
                // creator.
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLRibbonCommandCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// 该功能是否在选中时自动改变按钮的功能
        /// </summary>
        private bool m_autoChangeAction;

        public XMLRibbonButtonDropdown(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            m_commandType = XMLCommandType.ButtonDropdown;
            AddPluginInfo(pluginInfo);
        }

        public XMLRibbonButtonDropdown(XMLCommandBase parent)
            : base(parent)
        {
            m_commandType = XMLCommandType.ButtonDropdown;
        }

        public DropDownButtonStyle DropdownButtonStyle
        {
            get
            {
                return m_dropdownButtonStyle;
            }
            set
            {
                m_dropdownButtonStyle = value;
            }
        }

        internal bool AutoChangeAction
        {
            get
            {
                return m_autoChangeAction;
            }
            set
            {
                m_autoChangeAction = value;
            }
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            // The base reads the shared command attributes first. Each attribute below is parsed
            // in its own try block, so one failure leaves the others set.
            base.Initialize(xmlNodeCommand);
            try
            {
                this.Key = xmlNodeCommand.GetAttribute(g_AttributionID);
            }
            catch
            {
            }
            try
            {
                // GetAttribute returns an empty string for a missing attribute, so a missing flag
                // means false. Only the true value, in any letter case, turns the flag on.
                if (xmlNodeCommand.GetAttribute(g_AttributionAutoChangeAction).Equals(g_ValueTrue, StringComparison.CurrentCultureIgnoreCase))
                {
                    this.AutoChangeAction = true;
                }
                else
                {
                    this.AutoChangeAction = false;
                }
            }
            catch
            {
            }
            try
            {
                if (xmlNodeCommand.GetAttribute(g_AttributionDropDownStyle).Equals(g_ValueDropDown, StringComparison.CurrentCultureIgnoreCase))
                {
                    DropdownButtonStyle = DropDownButtonStyle.DropDown;
                }
                else
                {
                    DropdownButtonStyle = DropDownButtonStyle.SplitButton;
                }
            }
            catch
            {
            }

            // Each element child becomes a command through XMLRibbonGroup.BuildCommand, bound to
            // the first plugin info. Null results are dropped, and the rest are placed by Index
            // the same way AddSubItem places them. An exception here is not caught and reaches the
            // caller.
            XmlElement xmlSubItems = xmlNodeCommand[g_NodeSubItems];
            if (xmlSubItems != null)
            {
                foreach (XmlNode node in xmlSubItems.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        XMLRibbonCommand cmd = XMLRibbonGroup.BuildCommand(PluginInfoList[0], this, node as XmlElement);
                        if (cmd != null)
                        {
                            //以Index顺序插入;要求原XML中按Index排序
                            //由于不知道Item中有几个存在Index属性的,以存在的Item中最后一个为插入的
                            int insertIndex = this.Items.Count;
                            for (int j = this.Items.Count - 1; j >= 0; j--)
                            {
                                if (this.Items[j].Index <= cmd.Index)
                                {//在获取XML配置文件时,没有Index的默认为0
                                    break;
                                }
                                else
                                {
                                    insertIndex--;
                                }
                            }
                            if (insertIndex < 0 || insertIndex == this.Items.Count)
                            {
                                this.Items.Add(cmd);
                            }
                            else
                            {
                                this.Items.Insert(insertIndex, cmd);
                            }
                        }
                    }
                }
            }
            // Returns true whatever the base Initialize returned.
            return true;
        }

        /// <summary>
        /// 预加载命令,让命令提前进行加载
        /// </summary>
        public override void PreLoadCommand()
        {
            // Only direct items are preloaded, and only those marked PreLoad whose action is still
            // null, so repeated calls do not rebuild actions.
            foreach (XMLRibbonCommand item in this.Items)
            {
                if (item.PreLoad && item.CtrlAction == null)
                {
                    item.BuildCtrlAction(null, null);
                }
            }
        }

        /// <summary>
        /// 获取实际命令列表
        /// </summary>
        public XMLRibbonCommandCollection Items
        {
            get
            {
                return m_commands;
            }
        }

        /// <summary>
        /// 合并相同ID的命令
        /// </summary>
        /// <param name="otherCommand"></param>
        public override void Merge(XMLCommand otherCommand)
        {
            // otherCommand must be a drop-down button; otherwise the cast yields null and the loop
            // throws, since nothing here catches it. Container items with a non-empty key already
            // present are merged recursively. Every other item, including a plain command whose
            // key matches, is copied in with CopyTo.
            XMLRibbonButtonDropdown sourceRibbon = otherCommand as XMLRibbonButtonDropdown;
            AddPluginInfos(otherCommand.PluginInfoList);
            foreach (XMLRibbonCommand command in sourceRibbon.Items)
            {
                if (command.IsContainer && command.Key != string.Empty && Items.Contains(command.Key))
                {
                    XMLRibbonCommand cmd = Items[command.Key];
                    cmd.Merge(command);
                }
                else
                {
                    command.CopyTo(this);
                }
            }
        }

        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // The new sub-command takes the button's design mode and is placed by Index through
            // AddSubItem.
            XMLCommandBase subCommand = XMLCreator.CreateElement(commandType);
            subCommand.IsDesigning = this.IsDesigning;
            AddSubItem(subCommand);
            return subCommand;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonButtonDropdown clone = base.Clone(parent) as XMLRibbonButtonDropdown;
            try
            {
                // On top of what base.Clone copies, the drop-down style is copied, and each item
                // is copied with the clone as its CopyTo target.
                clone.DropdownButtonStyle = this.DropdownButtonStyle;
                for (int i = 0; i < this.Items.Count; i++)
                {
                    this.Items[i].CopyTo(clone);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return clone;
        }

        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool bCanRemove = true;
            try
            {
                // A button owned by this plugin info alone cannot drop it. Otherwise every
                // sub-command must allow the removal, and the first refusal ends the check.
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {//就一个扩展包,就不能这么做了
                    bCanRemove = false;
                }
                else
                {
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XMLRibbonCommand comment = m_commands[i];
                        if (!comment.CanRemovePluginInfo(pluginInfo))
                        {
                            bCanRemove = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bCanRemove;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonButtonDropdown button = null;
            //扩展包中生成一个组相同的东西
            try
            {
                // When the base returns null, no sub-commands are saved and null is returned.
                // Otherwise sub-commands whose own save returns null are skipped.
                button = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonButtonDropdown;

                if (button != null)
                {
                    button.DropdownButtonStyle = this.DropdownButtonStyle;

                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XMLRibbonCommand command = m_commands[i].SaveToPluginInfo(pluginInfo, button) as XMLRibbonCommand;
                        if (command != null)
                        {
                            button.Items.Add(command);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return button;
        }

        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // Base first, then each sub-command in order; an exception stops the remaining
            // sub-commands.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        internal override void ClearResources()
        {
            try
            {
                // Base resources are cleared before the sub-commands, and an exception in one
                // skips the rest.
                base.ClearResources();
                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].ClearResources();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override void AddSubItem(XMLCommandBase subItem)
        {
            XMLRibbonCommand command = subItem as XMLRibbonCommand;
            try
            {
                //以Index顺序插入;要求原XML中按Index排序
                //由于不知道Item中有几个存在Index属性的,以存在的Item中最后一个为插入的
                int insertIndex = Items.Count;
                // For Indexes 0, 2, 2 and a new Index of 1, the walk passes both 2s and stops at
                // 0, so the command goes in at position 1. Among equal Indexes, the newer item
                // goes last.
                for (int j = Items.Count - 1; j >= 0; j--)
                {
                    if (Items[j].Index <= command.Index)
                    {//在获取XML配置文件时,没有Index的默认为0
                        break;
                    }
                    else
                    {
                        insertIndex--;
                    }
                }
                // insertIndex stays between 0 and Count; at Count the command is appended.
                if (insertIndex < 0 || insertIndex == Items.Count)
                {
                    this.Items.Add(command);
                }
                else
                {
                    this.Items.Insert(insertIndex, command);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonCommand preCommand = preItem as XMLRibbonCommand;
                XMLRibbonCommand insertCommand = insertItem as XMLRibbonCommand;

                if (insertCommand != null)
                {
                    int index = 0;
                    // With no preCommand, the command goes first with Index 0. Otherwise it goes
                    // right after preCommand with that Index plus one. A preCommand not in the
                    // list throws, is logged, and nothing is inserted.
                    insertCommand.Index = 0;
                    if (preCommand != null)
                    {
                        if (!m_commands.Contains(preCommand))
                        {
                            throw new Exception("Error.");
                        }
                        index = m_commands.IndexOf(preCommand) + 1;
                        insertCommand.Index = preCommand.Index + 1;
                    }
                    m_commands.Insert(index, insertCommand);
                    if (index + 1 < m_commands.Count)
                    {
                        // Renumbers the following sub-commands to consecutive Indexes after the
                        // new one. For example, an inserted Index of 4 at position 2 gives
                        // positions 3 and 4 Indexes 5 and 6.
                        if (insertCommand.Index >= m_commands[index + 1].Index)
                        {//后面的TAB必须要重新编排
                            for (int j = index + 1; j < m_commands.Count; j++)
                            {
                                m_commands[j].Index = j - index + insertCommand.Index;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement node = null;
            try
            {
                if (document != null)
                {
                    // A null document yields null, and the attributes written here are the ones
                    // Initialize and the base read back.
                    node = document.CreateElement(g_ControlButtonDropdown);
                    node.SetAttribute("index", Index.ToString());
                    node.SetAttribute(g_AttributionID, Key);
                    node.SetAttribute("label", Label);
                    node.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    // PreLoad is written only when true.
                    if (PreLoad)
                    {
                        node.SetAttribute(g_AttributionPreLoad, PreLoad.ToString().ToLower());
                    }
                    // Only Checked is written as true, so any other check state is saved as false.
                    bool check = this.CheckState == CheckState.Checked;
                    node.SetAttribute(g_AttributionCheckState, check.ToString().ToLower());
                    node.SetAttribute(g_AttributionAutoChangeAction, this.AutoChangeAction.ToString().ToLower());
                    node.SetAttribute(g_AttributionAssemblyName, this.AssemblyFileName);
                    node.SetAttribute(g_OnAction, CtrlActionClass);
                    node.SetAttribute(g_AttributionSize, this.SizeMode.ToString());
                    node.SetAttribute("image", this.ImageFile);

                    node.SetAttribute(g_AttributionDropDownStyle, this.DropdownButtonStyle.ToString());
                    node.SetAttribute(g_AttributionStyle, this.Style.ToString());

                    node.SetAttribute(g_AttributionShortcutKey, ShortCutKeys);
                    node.SetAttribute(g_AttributionScreenTip, Tooltip);
                    node.SetAttribute(g_AttributionScreenTipImage, TooltipImageFile);
                    node.SetAttribute(g_AttributionHelpURL, HelpURL);
                    node.SetAttribute(g_AttributionCustomProperty, CustomProperty);

                    SetAttributeCodeType(node);

                    // The subItems element is added only when there are sub-commands and holds
                    // them in list order. It is the element Initialize reads back.
                    if (m_commands.Count > 0)
                    {
                        XmlElement subNode = document.CreateElement(g_NodeSubItems);
                        for (int j = 0; j < m_commands.Count; j++)
                        {
                            XmlElement subTagNode = m_commands[j].ToXML(document);
                            subNode.AppendChild(subTagNode);
                        }
                        node.AppendChild(subNode);
                    }

                    // Dynamic code is appended as a CDATA section only when CreateDynamicCodeNode
                    // returns one.
                    XmlCDataSection cDataSection = CreateDynamicCodeNode(document);
                    if (cDataSection != null)
                    {
                        node.AppendChild(cDataSection);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return node;
        }

        internal override bool ContainsAction(Type ctrlActionType)
        {
            bool bContain = false;
            try
            {
                // The button's own action is checked first, then the sub-commands in order until
                // one matches.
                bContain = base.ContainsAction(ctrlActionType);
                if (!bContain)
                {
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        bContain = m_commands[i].ContainsAction(ctrlActionType);
                        if (bContain)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bContain;
        }

        internal override int GetCommandsCount()
        {
            // Adds the base count to the counts of every sub-command, which recurse through nested
            // drop-downs.
            int itemCount = base.GetCommandsCount();
            for (int i = 0; i < m_commands.Count; i++)
            {
                itemCount += m_commands[i].GetCommandsCount();
            }
            return itemCount;
        }
    }
}
