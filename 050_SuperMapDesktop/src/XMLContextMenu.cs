/*
 * Models one context-menu node of the plugin configuration XML. Initialize reads the node's
 * attributes and its "group" children, ToXML writes them back, and the groups are kept as
 * XMLContextMenuGroup objects in m_groups. A MenuStrip value of the form "ControlClass.Key" is
 * split on its last dot into ControlClass and Key, both when the property is set and when it is
 * read from XML. Merge, Clone and SaveToPluginInfo build combined or per-plugin copies and pass
 * the work on each group to XMLContextMenuGroup. CanRemovePluginInfo and ChangePluginInfo pass
 * plugin decisions down to the groups in the same way. Menus sort by Index. Most failures are
 * caught and written to the application output instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建右键菜单XML节点的辅助对象
    /// </summary>
    internal class XMLContextMenu : XMLCommandBase, IComparable<XMLContextMenu>, IComparer<XMLContextMenu>
    {
        #region 定义成员变量
        /// <summary>
        /// 菜单项
        /// </summary>
        protected string m_menuStrip = string.Empty;
        /// <summary>
        /// 是否可以显示
        /// </summary>
        protected bool m_visible = true;
        /// <summary>
        /// 标题
        /// </summary>
        private string m_text = string.Empty;
        /// <summary>
        /// 对象和方法的类名
        /// </summary>
        protected string m_controlClass = string.Empty;
        /// <summary>
        /// 插件的dll名称
        /// </summary>
        protected string m_assemblyName = string.Empty;
        /// <summary>
        /// 帮助的URL
        /// </summary>
        protected string m_helpURL = string.Empty;
        /// <summary>
        /// 其它的一些属性设置
        /// </summary>
        protected string m_customProperty = string.Empty;
        /// <summary>
        /// 创建Item的对象
        /// </summary>
        private IXMLCreator m_xmlCreator;
        /// <summary>
        /// XMLContextMenuGroup对象集合
        /// </summary>
        private List<XMLContextMenuGroup> m_groups;
        #endregion        

        /// <summary>
        /// 创建Item的对象
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                // The creator is built on first use and paired with a
                // ContextMenuGroupDefaultValueCreator for this menu, so groups made through
                // CreateElement get default values. Later calls reuse the same instance.
                if (this.m_xmlCreator == null)
                {
                    this.m_xmlCreator = new XMLContextMenuGroupCreator(this);
                    this.m_xmlCreator.DefaultValueCreator = new ContextMenuGroupDefaultValueCreator(this);
                }
                return this.m_xmlCreator;
            }
        }

        #region 定义属性

        /// <summary>
        /// 表示右键菜单的名称
        /// </summary>
        public string MenuStrip
        {
            get
            {
                return this.m_menuStrip;
            }
            set
            {
                this.m_menuStrip = value;
                // For example, "A.B.Menu" has its last dot at position 3, giving ControlClass
                // "A.B" and Key "Menu", and the strip is rebuilt from those two parts. A value
                // with no dot, or with its only dot first, is stored as given and leaves
                // ControlClass and Key unchanged.
                if (!string.IsNullOrEmpty(this.m_menuStrip))
                {
                    int nIndex = m_menuStrip.LastIndexOf('.');
                    if (nIndex > 0)
                    {
                        this.m_controlClass = this.m_menuStrip.Substring(0, nIndex);
                        this.Key = this.m_menuStrip.Substring(nIndex + 1);
                        this.m_menuStrip = this.ControlClass + "." + this.Key;
                    }
                }
            }
        }

        /// <summary>
        /// 表示右键菜单是否显示，true表示可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return this.m_visible;
            }
            set
            {
                this.m_visible = value;
            }
        }

        /// <summary>
        /// 表示右键菜单的标题
        /// </summary>
        public string Text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                this.m_text = value;
            }
        }

        /// <summary>
        /// 表示右键菜单的对象和方法的类名
        /// </summary>
        public string ControlClass
        {
            get
            {
                return this.m_controlClass;
            }
            set
            {
                this.m_controlClass = value;
            }
        }

        /// <summary>
        /// 表示插件的dll名称
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return this.m_assemblyName;
            }
            set
            {
                this.m_assemblyName = value;
            }
        }

        /// <summary>
        /// 表示右键菜单的帮助的URL
        /// </summary>
        public string HelpURL
        {
            get
            {
                return this.m_helpURL;
            }
            set
            {
                this.m_helpURL = value;
            }
        }

        /// <summary>
        /// 表示右键菜单的其它的一些属性设置
        /// </summary>
        public string CustomProperty
        {
            get
            {
                return this.m_customProperty;
            }
            set
            {
                this.m_customProperty = value;
            }
        }

        /// <summary>
        /// XMLContextMenuGroup对象集合
        /// </summary>
        public List<XMLContextMenuGroup> Groups
        {
            get
            {
                return this.m_groups;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        public XMLContextMenu(PluginInfo pluginInfo, XMLContextMenus parent) : base(parent)
        {
            // Records the owning plugin. The parent-only constructor skips this, and its callers
            // add plugin infos themselves.
            this.AddPluginInfo(pluginInfo);

            this.m_commandType = XMLCommandType.ContextMenu;

            this.m_groups = new List<XMLContextMenuGroup>();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="parent"></param>
        public XMLContextMenu(XMLContextMenus parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.ContextMenu;

            this.m_groups = new List<XMLContextMenuGroup>();
        } 
        #endregion

        /// <summary>
        /// 初始化XMLContextMenu对象
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        internal override bool Initialize(System.Xml.XmlElement xmlNode)
        {
            // The base class reads the attributes common to all commands; the rest of this method
            // reads the menu's own attributes and its groups.
            base.Initialize(xmlNode);
            try
            {
                // 右键菜单Visible属性
                string strVisible = string.Empty;
                try
                {
                    // If the attribute is missing, the indexer yields null and the access throws;
                    // the empty catch then leaves the menu visible. Only the value g_ValueFalse,
                    // in any case, hides the menu.
                    strVisible = xmlNode.Attributes[XMLCommandBase.g_AttributionVisible].Value.ToString();
                    this.m_visible = !(strVisible.Equals(XMLCommandBase.g_ValueFalse, StringComparison.CurrentCultureIgnoreCase));
                }
                catch 
                { 
                }
                // 右键菜单MenuStrip属性
                try
                {
                    // Unlike the MenuStrip setter, this path keeps the strip exactly as read and
                    // does not rebuild it from its parts.
                    this.m_menuStrip = xmlNode.GetAttribute(XMLCommandBase.g_AttributionMenuStrip);
                    if (!string.IsNullOrEmpty(this.m_menuStrip))
                    {
                        int nIndex = m_menuStrip.LastIndexOf('.');
                        if (nIndex > 0)
                        {
                            this.m_controlClass = this.m_menuStrip.Substring(0, nIndex);
                            this.Key = this.m_menuStrip.Substring(nIndex + 1);
                        }
                    }
                }
                catch 
                { 
                }                
                // 右键菜单index属性
                string index = xmlNode.GetAttribute("index");
                try
                {
                    // GetAttribute returns an empty string for a missing attribute,
                    // Convert.ToInt32 throws on it, and Index keeps its previous value.
                    this.Index = Convert.ToInt32(index);
                }
                catch 
                {
                }
                // 右键菜单Text属性
                try
                {
                    // A missing attribute gives an empty string here, so these text fields are
                    // never set to null by this method.
                    this.m_text = xmlNode.GetAttribute("label");
                }
                catch 
                { 
                }
                // 菜单插件dll的名称
                try
                {
                    this.m_assemblyName = xmlNode.GetAttribute(XMLCommandBase.g_AttributionAssemblyName);
                }
                catch 
                { 
                }                
                try
                {
                    this.m_helpURL = xmlNode.GetAttribute(XMLCommandBase.g_AttributionHelpURL);
                }
                catch 
                { 
                }
                // 右键菜单CustomProperty属性
                try
                {
                    this.m_customProperty = xmlNode.GetAttribute(XMLCommandBase.g_AttributionCustomProperty);
                }
                catch 
                { 
                }
                // Only child elements named "group", in any case, become groups; other children
                // are ignored. Each group is built with this menu's first plugin info. If
                // PluginInfoList is empty, the outer catch stops the loop, and the groups after
                // that point are not read.
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    XMLContextMenuGroup item = null;
                    if (node.LocalName.Equals("group", StringComparison.CurrentCultureIgnoreCase))
                    {
                        item = XMLContextMenuGroup.BuildMenuGroup(this.PluginInfoList[0], this, node as XmlElement);
                    }
                    if (item != null)
                    {
                        this.m_groups.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns true even when some attributes or groups could not be read.
            return true;
        }
        /// <summary>
        /// 合并右键菜单组
        /// </summary>
        /// <param name="otherMenu"></param>
        public void Merge(XMLContextMenu otherMenu)
        {
            // The other menu's plugins are added first. Each of its groups is then matched to one
            // of this menu's groups by Key, ignoring case.
            this.AddPluginInfos(otherMenu.PluginInfoList);
            bool isMerged;
            foreach (XMLContextMenuGroup otherGroup in otherMenu.Groups)
            {
                isMerged = false;
                foreach (XMLContextMenuGroup group in this.Groups)
                {
                    if (group.Key.Equals(otherGroup.Key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        group.Merge(otherGroup);
                        isMerged = true;
                        break;
                    }
                }
                // CopyTo runs only after the inner loop has finished, so this.Groups is not
                // changed while it is being enumerated.
                if (!isMerged)
                {
                    otherGroup.CopyTo(this);
                }
            }
        }

        /// <summary>
        /// 克隆XMLContextMenu对象
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLContextMenu menu = null;
            try
            {
                // The parent-only constructor is used, so plugin infos come only from the copy on
                // the next line.
                menu = new XMLContextMenu(parent as XMLContextMenus);
                menu.AddPluginInfos(this.PluginInfoList);
                // Setting MenuStrip splits it again. The explicit ControlClass and Key assignments
                // below then restore the source values, even when the strip has no dot.
                menu.MenuStrip = this.m_menuStrip;
                menu.Visible = this.m_visible;
                menu.Index = this.Index;
                menu.Text = this.m_text;
                menu.ControlClass = this.m_controlClass;
                menu.AssemblyName = this.m_assemblyName;
                menu.HelpURL = this.m_helpURL;
                menu.Key = this.Key;
                menu.CustomProperty = this.m_customProperty;
                // Each group copies itself into the new menu, so the two menus do not share group
                // objects.
                for (int nIndex = 0; nIndex < this.m_groups.Count; ++nIndex)
                {
                    this.m_groups[nIndex].CopyTo(menu);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return menu;
        }

        /// <summary>
        /// A plugin cannot be removed when it is this menu's only plugin, or when any group
        /// refuses. For example, with list [P], removing P gives false; with [P, Q], the answer
        /// depends on the groups.
        /// </summary>
        internal override bool CanRemovePluginInfo(SuperMap.Desktop.PluginInfo pluginInfo)
        {
            bool canRemovePluginInfo = true;
            try
            {
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {
                    canRemovePluginInfo = false;
                }
                else
                {
                    for (int nIndex = 0; nIndex < this.m_groups.Count; ++nIndex)
                    {
                        XMLContextMenuGroup contextMenuGroup = this.m_groups[nIndex];
                        if (!contextMenuGroup.CanRemovePluginInfo(pluginInfo))
                        {
                            canRemovePluginInfo = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return canRemovePluginInfo;
        }

        /// <summary>
        /// 添加一个XMLContextMenuGroup对象
        /// </summary>
        /// <param name="subItem"></param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            // Finds an insert position that keeps groups ordered by Index, placing the new group
            // after any existing groups with the same Index. For example, with indexes [1, 3, 5]
            // and a new index of 3, the scan from the end moves past 5, stops at 3, and inserts at
            // position 2.
            XMLContextMenuGroup menuGroup = subItem as XMLContextMenuGroup;
            try
            {
                int index = this.Groups.Count;
                for (int nIndex = this.Groups.Count - 1; nIndex >= 0; --nIndex)
                {
                    if (this.Groups[nIndex].Index <= menuGroup.Index)
                    {
                        break;
                    }
                    index--;
                }
                // index never drops below 0, because it is decremented at most Count times. It
                // equals Count when the new group belongs at the end.
                if (index < 0 || index == this.Groups.Count)
                {
                    this.Groups.Add(menuGroup);
                }
                else
                {
                    this.Groups.Insert(index, menuGroup);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 该方法不是添加一个新的XMLContextMenuGroup对象，而是等于调用了AddSubItem方法
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLContextMenuGroup menu = null;
            try
            {
                // Unlike AddSubItem, the new group is appended at the end whatever its Index.
                menu = this.XMLCreator.CreateElement(commandType) as XMLContextMenuGroup;
                m_groups.Add(menu);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return menu;
        }

        /// <summary>
        /// 删除XMLContextMenu对象
        /// </summary>
        /// <returns></returns>
        protected override bool DoRemove()
        {
            // Removal goes through the parent's ContextMenus collection. If Parent is not an
            // XMLContextMenus, the cast gives null, the call throws, and false is returned.
            bool bRet = false;
            try
            {
                (this.Parent as XMLContextMenus).ContextMenus.Remove(this);
                bRet = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRet;
        }

        /// <summary>
        /// 拷贝XMLContextMenu对象
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLContextMenu menu = null;
            try
            {
                // Returns null when the plugin does not own this menu; otherwise the copy belongs
                // to that plugin alone.
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    menu = new XMLContextMenu(pluginInfo, parent as XMLContextMenus);
                    menu.MenuStrip = this.m_menuStrip;
                    menu.Visible = this.m_visible;
                    menu.Index = this.Index;
                    menu.Text = this.m_text;
                    menu.ControlClass = this.m_controlClass;
                    menu.AssemblyName = this.m_assemblyName;
                    menu.HelpURL = this.m_helpURL;
                    menu.Key = this.Key;
                    menu.CustomProperty = this.m_customProperty;
                    for (int nIndex = 0; nIndex < this.m_groups.Count; ++nIndex)
                    {
                        // Each group decides for itself whether it belongs to the plugin; groups
                        // that return null are left out of the copy.
                        XMLContextMenuGroup group = this.m_groups[nIndex].SaveToPluginInfo(pluginInfo, menu) as XMLContextMenuGroup;
                        if (group != null)
                        {
                            menu.Groups.Add(group);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return menu;
        }

        /// <summary>
        /// 将东东按照一定的结构序列化到XML中
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        internal override System.Xml.XmlElement ToXML(System.Xml.XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                // Returns null when no document is given.
                if (document != null)
                {
                    element = document.CreateElement(XMLCommandBase.g_NodeContextMenu);
                    // index and label are always written. visible is written only when false,
                    // which matches Initialize treating a missing attribute as visible.
                    element.SetAttribute("index", this.Index.ToString());
                    element.SetAttribute("label", this.Text);
                    element.SetAttribute(XMLCommandBase.g_AttributionMenuStrip, this.MenuStrip);
                    if (!this.Visible)
                    {
                        element.SetAttribute(XMLCommandBase.g_AttributionVisible, XMLCommandBase.g_ValueFalse);
                    }
                    element.SetAttribute(XMLCommandBase.g_AttributionAssemblyName, this.AssemblyName);
                    element.SetAttribute(XMLCommandBase.g_AttributionHelpURL, this.HelpURL);
                    element.SetAttribute(XMLCommandBase.g_AttributionCustomProperty, this.CustomProperty);
                    // Groups are written as child elements in list order, which is the order
                    // AddSubItem keeps by Index.
                    for (int nIndex = 0; nIndex < this.m_groups.Count; ++nIndex)
                    {
                        XmlElement subElement = this.m_groups[nIndex].ToXML(document);
                        element.AppendChild(subElement);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }

        /// <summary>
        /// 改变右键菜单的PluginInfo对象
        /// </summary>
        /// <param name="pluginInfo"></param>
        internal override void ChangePluginInfo(SuperMap.Desktop.PluginInfo pluginInfo)
        {
            // The menu's own plugin info is changed first, then each group follows.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int nIndex = 0; nIndex < this.m_groups.Count; ++nIndex)
                {
                    XMLContextMenuGroup group = this.m_groups[nIndex];
                    group.ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 比较两个XMLContextMenu对象的Index属性大小
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(XMLContextMenu other)
        {
            // A negative result puts this menu first; for example, Index 2 against Index 5 gives
            // -3.
            return this.Index - other.Index;
        }

        /// <summary>
        /// 比较两个XMLContextMenu对象的Index属性大小
        /// </summary>
        public int Compare(XMLContextMenu x, XMLContextMenu y)
        {
            return x.Index - y.Index;
        }
    }
}
