/*
 * Models one context-menu group that is read from a "group" XML element and can be written back to
 * one. Initialize reads the visibility, index, id, label, layout-style and custom-property
 * attributes. It then turns each button or dropdown-button child into a command and inserts it so
 * that Items stays ordered by Index. Merge combines groups from several plugins, and ToXML
 * serializes the group in Items order. Clone and SaveToPluginInfo rebuild copies, and
 * SaveToPluginInfo keeps only the parts owned by one plugin. Children made through CreateElement
 * come from the lazily built XMLCreator and pass through the same Index-ordered insertion as
 * parsed ones.
 */
using System;
using System.Collections.Generic;
using static SuperMap.Desktop.CommonToolkit;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLContextMenuGroup : XMLCommandBase, IComparable<XMLContextMenuGroup>, IComparer<XMLContextMenuGroup>
    {
        private IXMLCreator m_xmlCreator;
        private XMLCommandCollection m_commands;

        /// <summary>
        /// The creator is built on first access, together with its default-value creator, and then
        /// reused. Every CreateElement call therefore shares one creator bound to this group.
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLContextMenuGroupItemCreator(this);
                    m_xmlCreator.DefaultValueCreator = new ContextMenuGroupItemDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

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

        public string LayoutStyle
        {
            get
            {
                return m_layoutStyle;
            }
            set
            {
                m_layoutStyle = value;
            }
        }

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

        public XMLCommandCollection Items
        {
            get
            {
                return m_commands;
            }
        }

        /// <summary>
        /// These defaults apply when Initialize cannot read an attribute: visible stays true and
        /// the text fields stay empty.
        /// </summary>
        protected string m_text = string.Empty;
        protected bool m_visible = true;
        private string m_layoutStyle = string.Empty;
        protected string m_customProperty = string.Empty;

        /// <summary>
        /// The owning plugin is registered first, because BuildCommand later hands
        /// PluginInfoList[0] to each child it creates.
        /// </summary>
        public XMLContextMenuGroup(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(parent)
        {
            this.AddPluginInfo(pluginInfo);
            m_commandType = XMLCommandType.ContextMenuGroup;
            m_commands = new XMLCommandCollection();
        }
        /// <summary>
        /// 用于现有组件，创建XMLContextMenuGroup对象
        /// </summary>
        /// <param name="parent"></param>
        public XMLContextMenuGroup(XMLCommandBase parent)
            : base(parent)
        {
            // This overload registers no plugin. Clone adds the plugin infos afterwards.
            m_commandType = XMLCommandType.ContextMenuGroup;
            m_commands = new XMLCommandCollection();
        }

        /// <summary>
        /// Each attribute is read in its own try block, so a missing or malformed attribute leaves
        /// that field unchanged and the remaining attributes still load. The method returns true
        /// whatever happens, and any outer failure is only logged.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNode)
        {
            base.Initialize(xmlNode);

            try
            {
                string strValue = String.Empty;
                #region 是否可用

                try
                {
                    // A missing visible attribute makes Attributes[...] null. The resulting
                    // exception is swallowed, and m_visible keeps its default of true.
                    strValue = xmlNode.Attributes[g_AttributionVisible].Value.ToString();
                    // Any text other than g_ValueFalse, compared ignoring case, counts as visible.
                    m_visible = !strValue.Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
                }
                catch
                {
                }

                #endregion

                #region 排序索引
                strValue = String.Empty;
                try
                {
                    strValue = xmlNode.Attributes["index"].Value.ToString();
                    // A non-numeric index makes Convert.ToInt32 throw FormatException, which is
                    // caught below, so Index keeps its previous value.
                    Index = Convert.ToInt32(strValue);
                }
                catch
                {
                }
                #endregion

                #region ID
                try
                {
                    // GetAttribute returns an empty string for a missing attribute, so Key, label,
                    // layout style and custom property become empty rather than null.
                    Key = xmlNode.GetAttribute(g_AttributionID);
                }
                catch
                {
                }
                #endregion

                #region Text
                try
                {
                    m_text = xmlNode.GetAttribute("label");
                    m_layoutStyle = xmlNode.GetAttribute(g_AttributionLayoutStyle);
                }
                catch
                {
                }
                #endregion

                #region m_customProperty
                try
                {
                    m_customProperty = xmlNode.GetAttribute(g_AttributionCustomProperty);
                }
                catch
                {
                }
                #endregion
                #region 子命令
                XMLContextMenuGroup xmlLableGroup;
                // Only element children are handled. Text, comment and other node kinds are
                // skipped.
                foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                {
                    if (xmlChildNode is XmlElement)
                    {
                        xmlLableGroup = null;
                        if (xmlChildNode.LocalName.Equals("group", StringComparison.CurrentCultureIgnoreCase))
                        {
                            xmlLableGroup = new XMLContextMenuGroup(PluginInfoList[0], this);
                            xmlLableGroup.Initialize(xmlChildNode as XmlElement);
                        }
                        else
                        {
                            // A tag that is neither a button nor a dropdown button yields null and
                            // is left out.
                            XMLCommand command = BuildCommand(xmlChildNode as XmlElement);
                            if (command != null)
                            {
                                // The insertion keeps Items sorted by Index by scanning back from
                                // the end past every item with a larger Index. For example, with
                                // indices [1, 3, 5] a new 4 stops at 3, which gives siteIndex 2
                                // and the list [1, 3, 4, 5]. An equal Index also stops the scan,
                                // so ties stay in document order.
                                int siteIndex = Items.Count;
                                for (int i = Items.Count - 1; i >= 0; i--)
                                {
                                    if (Items[i].Index <= command.Index)
                                    {
                                        break;
                                    }
                                    siteIndex--;
                                }
                                // A siteIndex equal to Count means no existing item has a larger
                                // Index, so the command is appended at the end.
                                if (siteIndex < 0 || siteIndex == Items.Count)
                                {
                                    Items.Add(command);
                                }
                                else
                                {
                                    Items.Insert(siteIndex, command);
                                }
                            }
                        }
                    }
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
        /// 创建新的XMLContextMenuGroup对象
        /// </summary>
        /// <param name="xmlNodeCommand"></param>
        /// <returns></returns>
        public static XMLContextMenuGroup BuildMenuGroup(PluginInfo pluginInfo, XMLCommandBase parent, XmlElement xmlNodeCommand)
        {
            // Returns null for a null element or for any tag other than "group", compared ignoring
            // case.
            XMLContextMenuGroup xmlMenuGroup = null;
            if (xmlNodeCommand != null && xmlNodeCommand.LocalName.Equals("group", StringComparison.CurrentCultureIgnoreCase))
            {
                xmlMenuGroup = new XMLContextMenuGroup(pluginInfo, parent);
                xmlMenuGroup.Initialize(xmlNodeCommand);
            }
            return xmlMenuGroup;
        }

        /// <summary>
        /// 依据节点创建新的XMLCommand对象
        /// </summary>
        /// <param name="xmlNodeCommand"></param>
        /// <returns></returns>
        public XMLCommand BuildCommand(System.Xml.XmlElement xmlNodeCommand)
        {
            // Each child command takes this group's first plugin info and is initialized from its
            // own element before it is returned.
            XMLCommand xmlCommand = null;
            if (xmlNodeCommand.LocalName.Equals(g_ControlButton, StringComparison.CurrentCultureIgnoreCase))
            {
                xmlCommand = new XMLContextMenuButton(PluginInfoList[0], this);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlButtonDropdown, StringComparison.CurrentCultureIgnoreCase))
            {
                xmlCommand = new XMLContextMenuButtonDropdown(PluginInfoList[0], this);
            }

            if (xmlCommand != null)
            {
                xmlCommand.Initialize(xmlNodeCommand);
            }
            return xmlCommand;
        }

        /// <summary>
        /// The other group's plugin infos are added first. A container child with a non-empty key
        /// that is already present here is merged into the existing item. Every other child is
        /// copied in with CopyTo.
        /// </summary>
        public void Merge(XMLContextMenuGroup otherGroup)
        {
            this.AddPluginInfos(otherGroup.PluginInfoList);
            foreach (XMLCommand commandTemp in otherGroup.Items)
            {
                if (commandTemp.IsContainer &&
                    commandTemp.Key != string.Empty &&
                    this.Items.Contains(commandTemp.Key))
                {
                    XMLCommand commandExist = this.Items[commandTemp.Key];
                    commandExist.Merge(commandTemp);
                }
                else
                {
                    commandTemp.CopyTo(this);
                }
            }
        }

        /// <summary>
        /// Scalar properties are copied directly, and each child is copied into the new group
        /// through CopyTo. If a step throws, the error is logged and the method returns the group
        /// built so far, or null.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLContextMenuGroup xmlCMGroup = null;
            try
            {
                xmlCMGroup = new XMLContextMenuGroup(parent);
                xmlCMGroup.AddPluginInfos(PluginInfoList);
                xmlCMGroup.Key = Key;
                xmlCMGroup.Index = Index;
                xmlCMGroup.Text = m_text;
                xmlCMGroup.Visible = m_visible;
                xmlCMGroup.LayoutStyle = m_layoutStyle;
                xmlCMGroup.CustomProperty = m_customProperty;
                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].CopyTo(xmlCMGroup);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlCMGroup;
        }

        /// <summary>
        /// Uses the same Index-ordered insertion as Initialize, so commands added later still land
        /// in order. A command with an equal index goes after the existing ones.
        /// </summary>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            XMLCommand command = subItem as XMLCommand;
            try
            {
                int siteIndex = Items.Count;
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    if (Items[i].Index <= command.Index)
                    {
                        break;
                    }
                    siteIndex--;
                }
                if (siteIndex < 0 || siteIndex == Items.Count)
                {
                    Items.Add(command);
                }
                else
                {
                    Items.Insert(siteIndex, command);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The creator builds the element and AddSubItem places it by Index. On failure the error
        /// is logged and the method returns whatever was created, possibly null.
        /// </summary>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommand command = null;
            try
            {
                command = XMLCreator.CreateElement(commandType) as XMLCommand;
                AddSubItem(command);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }

        /// <summary>
        /// Refuses when this group's only plugin is the one given, or when any child refuses, and
        /// the scan stops at the first refusal. A failure is logged and leaves the answer as it was
        /// at that point.
        /// </summary>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool bRet = true;
            try
            {
                if (PluginInfoList.Count == 1 && PluginInfoList[0] == pluginInfo)
                {
                    bRet = false;
                }
                else
                {
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XMLCommandBase child = m_commands[i];
                        if (!child.CanRemovePluginInfo(pluginInfo))
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRet;
        }
        /// <summary>
        /// The group is taken out of the Groups list of a parent that is a context menu or a
        /// dropdown. For any other parent nothing is removed, yet the result is still true.
        /// </summary>
        protected override bool DoRemove()
        {
            bool bRet = false;
            try
            {
                if (Parent is XMLContextMenu)
                {
                    XMLContextMenu parentMenu = Parent as XMLContextMenu;
                    parentMenu.Groups.Remove(this);
                }
                else if (Parent is XMLContextMenuButtonDropdown)
                {
                    XMLContextMenuButtonDropdown parentMenu = Parent as XMLContextMenuButtonDropdown;
                    parentMenu.Groups.Remove(this);
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRet;
        }
        /// <summary>
        /// Returns null when this group does not list the plugin. Otherwise it copies the group's
        /// properties and keeps only the children that return a copy for the same plugin. These are
        /// added in their current, already sorted order.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLContextMenuGroup group = null;
            try
            {
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    group = new XMLContextMenuGroup(pluginInfo, parent);
                    group.Key = Key;
                    group.Index = Index;
                    group.Text = m_text;
                    group.Visible = m_visible;
                    group.LayoutStyle = m_layoutStyle;
                    group.CustomProperty = m_customProperty;
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XMLCommand command = m_commands[i].SaveToPluginInfo(pluginInfo, group) as XMLCommand;
                        if (command != null)
                        {
                            group.Items.Add(command);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return group;
        }

        /// <summary>
        /// Returns null for a null document. Visible is written as lower-case "true" or "false",
        /// which Initialize reads back, and children are appended in Items order.
        /// </summary>
        internal override System.Xml.XmlElement ToXML(System.Xml.XmlDocument document)
        {
            XmlElement xmlGroup = null;
            try
            {
                if (document != null)
                {
                    #region 初始化
                    xmlGroup = document.CreateElement("group");
                    xmlGroup.SetAttribute("index", Index.ToString());
                    xmlGroup.SetAttribute(g_AttributionID, Key);
                    xmlGroup.SetAttribute("label", Text);
                    xmlGroup.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
                    xmlGroup.SetAttribute(g_AttributionLayoutStyle, LayoutStyle.ToString());
                    xmlGroup.SetAttribute(g_AttributionCustomProperty, CustomProperty);
                    #endregion end 初始化

                    #region 子命令
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XmlElement xmlCommand = m_commands[i].ToXML(document);
                        xmlGroup.AppendChild(xmlCommand);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlGroup;
        }

        /// <summary>
        /// The base change is applied first, and then the same plugin info is passed to every
        /// child.
        /// </summary>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region IComparable<XMLContextMenuGroup> 成员

        /// <summary>
        /// The result is negative when this group's Index is smaller: indices 2 and 5 give -3.
        /// Compare below uses the same difference.
        /// </summary>
        public int CompareTo(XMLContextMenuGroup other)
        {
            return Index - other.Index;
        }

        #endregion

        #region IComparer<XMLContextMenuGroup> 成员

        public int Compare(XMLContextMenuGroup x, XMLContextMenuGroup y)
        {
            return x.Index - y.Index;
        }

        #endregion
    }
}
