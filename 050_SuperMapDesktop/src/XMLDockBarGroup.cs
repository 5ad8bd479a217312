/*
 * Models a dock-bar group node of the XML interface configuration as a tree. Initialize reads the
 * group style and builds a child XMLDockBar or nested XMLDockBarGroup for each matching child
 * element, and ToXML writes the group and its children back out. Merge, Clone, SaveToPluginInfo,
 * CanRemovePluginInfo and ChangePluginInfo all recurse through the DockBars collection, so one
 * call on a group reaches the whole subtree. Many methods catch exceptions and send the stack
 * trace to the application output rather than throwing.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Xml;

    /// <summary>
    /// 停靠栏的组，它应该至少包含一个DockBar类型
    /// </summary>
    internal class XMLDockBarGroup : XMLDockBarBase
    {
        /// <summary>
        /// XML的创建者
        /// </summary>
        private IXMLCreator m_xmlCreator;
        /// <summary>
        /// Ordered children of the group, each an XMLDockBar or a nested XMLDockBarGroup. Both
        /// constructors create it empty, and the order of this collection is the order in which
        /// ToXML writes the children.
        /// </summary>
        private XMLDockBarCollection m_dockBars;
        /// <summary>
        /// Layout of the group. It is parsed from the group-style attribute on load and turned back
        /// into a string by the parameterless GetGroupStyle when saving.
        /// </summary>
        protected Janus.Windows.UI.Dock.PanelGroupStyle m_style;

        /// <summary>
        /// XML的创建者
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                // The creator and its default-value creator are built on first access and reused
                // afterwards.
                if (this.m_xmlCreator == null)
                {
                    this.m_xmlCreator = new XMLDockBarBaseCreator(this);
                    this.m_xmlCreator.DefaultValueCreator = new DockBarBaseDefaultValueCreator(this);
                }
                return this.m_xmlCreator;
            }
        }

        /// <summary>
        /// 停靠栏组包含的子项
        /// </summary>
        public XMLDockBarCollection DockBars
        {
            get
            {
                return this.m_dockBars;
            }
        }

        /// <summary>
        /// 停靠栏组的类型
        /// </summary>
        public Janus.Windows.UI.Dock.PanelGroupStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                this.m_style = value;
            }
        }

        /// <summary>
        /// 带插件信息的构造函数
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <param name="parentGroup">父类</param>
        public XMLDockBarGroup(PluginInfo pluginInfo, XMLCommandBase parentGroup)
            : base(pluginInfo, parentGroup)
        {
            // Both constructors tag the instance as a dock-bar group and start with no children.
            this.m_commandType = XMLCommandType.DockBarGroup;
            this.m_dockBars = new XMLDockBarCollection();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentGroup">父类</param>
        public XMLDockBarGroup(XMLCommandBase parentGroup)
            : base(parentGroup)
        {
            this.m_commandType = XMLCommandType.DockBarGroup;
            this.m_dockBars = new XMLDockBarCollection();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="xmlNode">加载的xml</param>
        /// <returns>是否初始化成功</returns>
        internal override bool Initialize(XmlElement xmlNode)
        {
            // The base class reads the common attributes first; the style and the children are
            // handled here.
            base.Initialize(xmlNode);
            try
            {
                // A missing attribute comes back from GetAttribute as an empty string, which
                // GetGroupStyle maps to Tabbed. Any exception leaves m_style unchanged.
                this.m_style = this.GetGroupStyle(xmlNode.GetAttribute(g_AttributionGroupStyle));
            }
            catch
            {
            }

            // Only element children are considered. Elements whose local name is neither the
            // control-bar name nor the control-bar-group name are skipped, so unknown elements are
            // silently ignored.
            for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
            {
                XmlElement xmlNodeChild = xmlNode.ChildNodes[i] as XmlElement;
                if (xmlNodeChild == null)
                {
                    continue;
                }
                XMLDockBarBase childDockBar = null;
                if (xmlNodeChild.LocalName.Equals(g_ControlBarName))
                {
                    // Each child takes the group's first plugin info, so PluginInfoList must hold
                    // at least one entry before child elements are loaded.
                    childDockBar = new XMLDockBar(this.PluginInfoList[0], this);
                }
                else if (xmlNodeChild.LocalName.Equals(g_ControlBarGroupName))
                {
                    childDockBar = new XMLDockBarGroup(this.PluginInfoList[0], this);
                }
                if (childDockBar != null)
                {
                    childDockBar.Initialize(xmlNodeChild);
                    this.m_dockBars.Add(childDockBar);
                }
            }
            // Returns true whatever was found in the XML.
            return true;
        }

        /// <summary>
        /// 获取组样式
        /// </summary>
        /// <param name="groupStyleName">显示属性所对的string样式</param>
        /// <returns>返回分组的样式</returns>
        protected Janus.Windows.UI.Dock.PanelGroupStyle GetGroupStyle(string groupStyleName)
        {
            // Matching ignores case under the current culture. Any other value, including an empty
            // string, yields Tabbed, so a value that differs from g_ValueVertical only in letter
            // case still maps to Vertical.
            Janus.Windows.UI.Dock.PanelGroupStyle groupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;

            if (groupStyleName.Equals(g_ValueHorizontal, System.StringComparison.CurrentCultureIgnoreCase))
            {
                groupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Horizontal;
            }
            else if (groupStyleName.Equals(g_ValueVertical, System.StringComparison.CurrentCultureIgnoreCase))
            {
                groupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Vertical;
            }
            else
            {
                groupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed;
            }
            return groupStyle;
        }

        /// <summary>
        /// 获取分组类型
        /// </summary>
        /// <returns>返回停靠组的分组类型（string类型）</returns>
        private string GetGroupStyle()
        {
            // Reverse of the parsing overload: Horizontal and Vertical map to their constants, and
            // every other style is written as "tab".
            string groupstyle = "tab";
            if (this.Style == Janus.Windows.UI.Dock.PanelGroupStyle.Horizontal)
            {
                groupstyle = g_ValueHorizontal;
            }
            else if (this.Style == Janus.Windows.UI.Dock.PanelGroupStyle.Vertical)
            {
                groupstyle = g_ValueVertical;
            }
            return groupstyle;
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="otherGroup">停靠栏组</param>
        /// <returns>是否合并成功</returns>
        public bool Merge(XMLDockBarGroup otherGroup)
        {
            // The other group's plugin infos are added first, so the merged group also lists the
            // plugins whose children it receives.
            this.AddPluginInfos(otherGroup.PluginInfoList);
            XMLDockBarBase dockbar = null;
            XMLDockBarBase thisDockBar;
            foreach (XMLDockBarBase otherDockBar in otherGroup.DockBars)
            {
                // A plain dock bar with a key is copied only when no child with that key exists
                // here, and one without a key is always copied. For example, if this group holds
                // "A" and the other group holds "A" and "B", only "B" is copied.
                if (otherDockBar is XMLDockBar)
                {
                    if (otherDockBar.Key != string.Empty && otherDockBar.Key.Length != 0)
                    {
                        dockbar = this.m_dockBars[otherDockBar.Key];
                        if (dockbar == null)
                        {
                            otherDockBar.CopyTo(this);
                        }
                    }
                    else
                    {
                        otherDockBar.CopyTo(this);
                    }
                }
                else if (otherDockBar is XMLDockBarGroup)
                {
                    // A keyed nested group is copied when the key is free or is held by a plain
                    // dock bar, and is merged recursively when the key is held by a group. A
                    // nested group without a key has no branch here and is not carried over.
                    if (otherDockBar.Key != string.Empty && otherDockBar.Key.Length != 0)
                    {
                        thisDockBar = this.m_dockBars[otherDockBar.Key];
                        if (thisDockBar == null)
                        {
                            otherDockBar.CopyTo(this);
                        }
                        else if (thisDockBar is XMLDockBar)
                        {
                            otherDockBar.CopyTo(this);
                        }
                        else if (thisDockBar is XMLDockBarGroup)
                        {
                            (thisDockBar as XMLDockBarGroup).Merge(otherDockBar as XMLDockBarGroup);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary> 
        /// 克隆项
        /// </summary>
        /// <param name="parent">父元素</param>
        /// <returns>克隆后的新功能项</returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLDockBarGroup dockBar = null;
            try
            {
                // Each child is passed to CopyTo with the clone as its target, which attaches the
                // duplicated subtree to the new group. On an exception the stack trace is logged
                // and whatever dockBar holds is returned.
                dockBar = base.Clone(parent) as XMLDockBarGroup;
                dockBar.Style = this.m_style;
                for (int i = 0; i < this.m_dockBars.Count; i++)
                {
                    this.m_dockBars[i].CopyTo(dockBar);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return dockBar;
        }

        /// <summary>
        /// 是否可以删除插件信息
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <returns>true表示可删除</returns>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool can = true;
            try
            {
                // Removal is refused when the given plugin is this group's only plugin info, or
                // when any child refuses. The first refusal ends the scan. For example, a group
                // whose list is [P] returns false for P.
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {
                    can = false;
                }
                else
                {
                    for (int i = 0; i < this.m_dockBars.Count; i++)
                    {
                        XMLDockBarBase subItem = this.m_dockBars[i];
                        if (!subItem.CanRemovePluginInfo(pluginInfo))
                        {
                            can = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return can;
        }

        /// <summary>
        /// 创建一个XML命令项
        /// </summary>
        /// <param name="commandType">XML命令项类型</param>
        /// <returns>新建的XML命令项</returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLDockBarBase command = null;
            try
            {
                // The new element is appended to this group's children and also returned. On an
                // exception the stack trace is logged and null or the partly handled element is
                // returned.
                command = this.XMLCreator.CreateElement(commandType) as XMLDockBarBase;
                this.m_dockBars.Add(command);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return command;
        }

        /// <summary>
        /// 根据插件信息，将停靠栏栏的组只保存和插件信息有关的那部分，其它部分不保存。
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <param name="parent">父类</param>
        /// <returns>返回停靠栏的XML命令项</returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLDockBarGroup newDockBar = null;
            try
            {
                // The base call decides whether this group belongs in the output for the plugin.
                // Children whose own SaveToPluginInfo returns null are dropped, so the result is a
                // pruned copy of the tree.
                newDockBar = base.SaveToPluginInfo(pluginInfo, parent) as XMLDockBarGroup;
                if (newDockBar != null)
                {
                    newDockBar.Style = this.m_style;
                    for (int i = 0; i < this.m_dockBars.Count; i++)
                    {
                        XMLDockBarBase subDockBar = this.m_dockBars[i].SaveToPluginInfo(pluginInfo, newDockBar) as XMLDockBarBase;
                        if (subDockBar != null)
                        {
                            newDockBar.DockBars.Add(subDockBar);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return newDockBar;
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="subItem">子项</param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            try
            {
                // Appends at the end with no ordering by Index, unlike InsertSubItem.
                this.m_dockBars.Add(subItem as XMLDockBarBase);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 插入一个新的下级命令项
        /// </summary>
        /// <param name="preItem">之前的项</param>
        /// <param name="insertItem">插入项</param>
        public override void InsertSubItem (XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                // With no previous item, the new item goes to position 0 with Index 0. Otherwise
                // it goes right after preItem with preItem's Index plus one. Following items are
                // renumbered consecutively only when the next one's Index is not above the new
                // one. Example: indices [0,1,2], insert after the item at position 1, startIndex
                // 2, new Index 2, list [0,1,2,2]. The next Index 2 is not above 2, so the last
                // item becomes 3-2+2 = 3, giving [0,1,2,3]. With [0,5,10], inserting after 0 gives
                // [0,1,5,10] with no renumbering.
                XMLDockBarBase itemDockBarPreItem = preItem as XMLDockBarBase;
                XMLDockBarBase itemDockBarInsertItem = insertItem as XMLDockBarBase;
                if (itemDockBarInsertItem != null)
                {
                    int startIndex = 0;
                    itemDockBarInsertItem.Index = 0;
                    if (itemDockBarPreItem != null)
                    {
                        if (!this.m_dockBars.Contains (itemDockBarPreItem))
                        {
                            // A preItem that is not a child of this group stops the insertion. The
                            // exception is caught below and logged, so nothing is inserted.
                            throw new Exception("命令项插入时发生错误！");
                        }
                        startIndex = this.m_dockBars.IndexOf(itemDockBarPreItem) + 1;
                        itemDockBarInsertItem.Index = itemDockBarPreItem.Index + 1;
                    }
                    this.m_dockBars.Insert(startIndex, itemDockBarInsertItem);
                    if (startIndex + 1 < this.m_dockBars.Count)
                    {
                        if (itemDockBarInsertItem.Index >= this.m_dockBars[startIndex + 1].Index)
                        {
                            for (int i = startIndex + 1; i < this.m_dockBars.Count; i++)
                            {
                                this.m_dockBars[i].Index = i - startIndex + itemDockBarInsertItem.Index;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 将停靠栏组转换为XML
        /// </summary>
        /// <param name="document">Xml文档</param>
        /// <returns>XML节点</returns>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement node = null;
            try
            {
                if (document != null)
                {
                    // For a null document, null is returned. If an exception occurs after the
                    // element is created, the partly filled element is still returned.
                    node = document.CreateElement(g_ControlBarGroupName);
                    node.SetAttribute(g_AttributionID, this.Key);
                    node.SetAttribute(g_AttributionGroupStyle, this.GetGroupStyle());
                    node.SetAttribute(g_AttributionDockstate, this.DockState.ToString());
                    node.SetAttribute(g_AttributionDocksite, this.DockStyle.ToString());
                    // Boolean attributes are written in lower case, as "true" or "false".
                    node.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    node.SetAttribute(g_AttributionAutoHide, this.AutoHide.ToString().ToLower());
                    node.SetAttribute(g_AttributionFloatingLocation, ConvertToString(this.FloatingLocation));
                    node.SetAttribute(g_AttributionSize, ConvertToString(this.Size));
                    node.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
                    int i = 0;
                    // Children are serialized in collection order, and each nests its own
                    // children.
                    for (i = 0; i < this.m_dockBars.Count; i++)
                    {
                        XmlElement childDockBar = this.m_dockBars[i].ToXML(document);
                        node.AppendChild(childDockBar);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return (node);
        }

        /// <summary>
        /// 修改插件信息
        /// </summary>
        /// <param name="pluginInfo">新的插件信息，是已经GetInstance()实例化了的插件信息</param>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base updates this group's own plugin info, then the change is pushed down to
            // every child recursively.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < this.m_dockBars.Count; i++)
                {
                    this.m_dockBars[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
