/*
 * Models one node of a command tree built from XML. Each node holds its parent link, position
 * index, key, designing flag, command type and the list of plugin infos it depends on. Concrete
 * node types override the virtual hooks such as Clone, AddSubItem, InsertSubItem, DoRemove, ToXML
 * and SaveToPluginInfo, and the public operations here combine them with parent bookkeeping:
 * CopyTo clones then attaches, Insert reparents then inserts, and Remove detaches then withdraws
 * plugin infos. When nodes are added or reparented, plugin infos propagate upward, so an
 * ancestor's list gathers its descendants' dependencies. Most operations catch exceptions and
 * write the stack trace to the application output instead of rethrowing, so callers get a null or
 * false result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 命令基类
    /// 1、这个类是命令节点的一个数据载体。
    /// 1、保存命令的结构信息
    /// 2、保存命令的外观表现信息
    /// 3、保存具体命令的执行信息
    /// </summary>
    internal abstract class XMLCommandBase : XMLBase
    {
        /// <summary>
        /// Backing field for IsDesigning; only code in this assembly can set it, and the combo box
        /// item clone copies it from its new parent.
        /// </summary>
        private bool m_isDesigning;
        /// <summary>
        /// Plain value with no range check; ToXML implementations write it out as the index
        /// attribute.
        /// </summary>
        private int m_index;
        //Key，这里存储一个命令的Key，是一个游离于视觉操作之外的东西
        private string m_key = string.Empty;
        //插件信息集合
        private List<PluginInfo> m_pluginInfoList;
        //父节点
        protected XMLCommandBase m_parent;
        //命令类型
        protected XMLCommandType m_commandType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public XMLCommandBase()
        {
            // The list is allocated in every constructor, so PluginInfoList is never null for
            // instances built through them.
            m_pluginInfoList = new List<PluginInfo>();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent"></param>
        public XMLCommandBase(XMLCommandBase parent)
        {
            // Only the link is stored here; unlike ChangeParent, nothing is pushed into the
            // parent's plugin list, which matters little because the new list is still empty.
            m_parent = parent;
            m_pluginInfoList = new List<PluginInfo>();
        }

        /// <summary>
        /// 是否是设计状态
        /// 1、如果是设计状态下，则不产生带有Command的具体按钮
        /// </summary>
        public virtual bool IsDesigning { get { return m_isDesigning; } internal set { m_isDesigning = value; } }
        /// <summary>
        /// 命令的位置索引
        /// 1、改索引在反射生成具体控件时起作用。
        /// 2、这里不使用PLUGIN的Index，防止一个插件的重复使用产生影响。
        /// </summary>
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }
        /// <summary>
        /// 命令的Key
        /// 1、这里存储一个命令的Key，是一个游离于视觉操作之外的东西
        /// </summary>
        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
        }
        /// <summary>
        /// 插件信息集合
        /// </summary>
        public List<PluginInfo> PluginInfoList { get { return m_pluginInfoList; } }
        /// <summary>
        /// 命令的Parent
        /// </summary>
        public XMLCommandBase Parent { get { return m_parent; } }
        /// <summary>
        /// 命令类型
        /// </summary>
        public XMLCommandType CommandType { get { return m_commandType; } }
        /// <summary>
        /// Base nodes report being containers; leaf types such as combo box items override this to
        /// return false.
        /// </summary>
        internal virtual bool IsContainer { get { return true; } }

        /// <summary>
        /// 删除一个命令，并移除与父节点的联系
        /// </summary>
        public void Remove()
        {
            try
            {
                // DoRemove is the subclass hook that detaches this node from the parent's own
                // collection; the base version returns false, so on a type that does not override
                // it this method changes nothing.
                if (this.DoRemove())
                {
                    if (m_parent != null)
                    {
                        // The node's dependencies are withdrawn from the parent chain before the
                        // link is cleared, because RemovePluginInfo walks upward through m_parent.
                        m_parent.RemovePluginInfos(m_pluginInfoList);
                        m_parent = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建一个命令对象
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal virtual XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            return null;
        }

        /// <summary>
        /// 初始化一个XMLCommandBase
        /// </summary>
        /// <param name="xmlDefine"></param>
        /// <returns></returns>
        internal virtual bool Initialize(System.Xml.XmlElement xmlDefine)
        {
            return true;
        }

        /// <summary>
        /// 将当前对象复制到一个父节点上
        /// 这个函数里直接将复制的对象进行了父子关系合并处理
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public XMLCommandBase CopyTo(XMLCommandBase parent)
        {
            XMLCommandBase retObject = null;
            try
            {
                // Clone builds the copy already pointing at the parent, and AddSubItem then puts
                // it in the parent's child collection; the base Clone returns null, in which case
                // nothing is attached and null is returned.
                retObject = this.Clone(parent);
                if (retObject != null)
                {
                    parent.AddSubItem(retObject);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 插入一个节点
        /// </summary>
        /// <param name="preCommand"></param>
        /// <param name="subCommand"></param>
        /// <returns></returns>
        public XMLCommandBase Insert(XMLCommandBase preCommand, XMLCommandBase subCommand)
        {
            XMLCommandBase retObject = null;
            try
            {
                if (subCommand != null)
                {
                    // Reparenting first merges the inserted node's plugin infos into this node and
                    // its ancestors, so the dependency lists already cover the child when
                    // InsertSubItem places it relative to preCommand.
                    subCommand.ChangeParent(this);
                    this.InsertSubItem(preCommand, subCommand);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 查找它的最近的基容器对象节点，即查找Menu,ToolBar,ComxtMenu,StatusBar
        /// </summary>
        /// <returns></returns>
        internal XMLCommandBase FindBaseContainer()
        {
            XMLCommandBase retObject = null;
            try
            {
                // The test is on the parent, not on this node, so a ribbon tab, start menu, status
                // bar or context menus node asks its own ancestors; the search climbs recursively
                // and yields null once a node without a parent is reached.
                if (this.Parent is XMLRibbonTab || this.Parent is XMLStartMenu || this.Parent is XMLStatusBar || this.Parent is XMLContextMenus)
                {
                    retObject = this.Parent;
                }
                else if (this.Parent != null)
                {
                    retObject = this.Parent.FindBaseContainer();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 查找它的最近的基容器对象节点，即查找Menu
        /// </summary>
        /// <returns></returns>
        internal XMLRibbonTab FindRibbonTab()
        {
            XMLRibbonTab retObject = null;
            try
            {
                // Same upward recursion as FindBaseContainer, but it stops only at a ribbon tab
                // and returns null if none lies above.
                if (this.Parent is XMLRibbonTab)
                {
                    retObject = this.Parent as XMLRibbonTab;
                }
                else if (this.Parent != null)
                {
                    retObject = this.Parent.FindRibbonTab();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 查找它的最近的基容器对象节点，即查找StatuBar
        /// </summary>
        /// <returns></returns>
        internal XMLStatusBar FindStatusBar()
        {
            XMLStatusBar retObject = null;
            try
            {
                // Same upward recursion, stopping only at a status bar and returning null if none
                // lies above.
                if (this.Parent is XMLStatusBar)
                {
                    retObject = this.Parent as XMLStatusBar;
                }
                else if (this.Parent != null)
                {
                    retObject = this.Parent.FindStatusBar();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retObject;
        }

        /// <summary>
        /// 添加多个插件信息
        /// </summary>
        /// <param name="pluginInfos"></param>
        internal void AddPluginInfos(List<PluginInfo> pluginInfos)
        {
            try
            {
                // An exception part-way through, for example from a null list, is logged and ends
                // the loop, and entries added before it stay in place.
                for (int i = 0; i < pluginInfos.Count; i++)
                {
                    this.AddPluginInfo(pluginInfos[i]);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加依赖关系的插件信息
        /// </summary>
        /// <param name="pluginInfo"></param>
        internal void AddPluginInfo(PluginInfo pluginInfo)
        {
            // An entry that is already present ends the recursion, so each new entry climbs until
            // it meets a node that already holds it or reaches the root.
            if (!m_pluginInfoList.Contains(pluginInfo))
            {
                m_pluginInfoList.Add(pluginInfo);
                if (m_parent != null)
                {
                    m_parent.AddPluginInfo(pluginInfo);
                }
            }
        }

        /// <summary>
        /// 移除多个依赖关系的插件信息
        /// </summary>
        /// <param name="pluginInfos"></param>
        internal void RemovePluginInfos(List<PluginInfo> pluginInfos)
        {
            // Callers in this class pass either a child's list or a snapshot copy, never the list
            // this call alters, so enumeration is not disturbed by the removals.
            foreach (PluginInfo pluginInfo in pluginInfos)
            {
                this.RemovePluginInfo(pluginInfo);
            }
        }

        /// <summary>
        /// 移除依赖关系的插件信息
        /// </summary>
        /// <param name="pluginInfo"></param>
        internal void RemovePluginInfo(PluginInfo pluginInfo)
        {
            // Whether an entry may go is decided by the overridable CanRemovePluginInfo; when it
            // allows removal, the entry is dropped here and the same check repeats at each
            // ancestor, and when it refuses, ancestors are not visited.
            if (this.CanRemovePluginInfo(pluginInfo))
            {
                m_pluginInfoList.Remove(pluginInfo);
                if (m_parent != null)
                {
                    m_parent.RemovePluginInfo(pluginInfo);
                }
            }
        }

        /// <summary>
        /// 更改所有依赖项
        /// </summary>
        /// <param name="pluginName"></param>
        internal void ChangePluginInfo(string pluginName)
        {
            PluginInfo newPluginInfo = null;
            // Looks up the first loaded plugin whose info name matches exactly, using
            // case-sensitive string Equals; if none matches, the node is left unchanged.
            for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
            {
                Plugin plugin = Application.ActiveApplication.PluginManager[i];
                if (plugin != null && plugin.PluginInfo.Name.Equals(pluginName))
                {
                    newPluginInfo = plugin.PluginInfo;
                    break;
                }
            }
            if (newPluginInfo != null)
            {
                List<PluginInfo> removePluginInfos = new List<PluginInfo>();
                // The old dependencies are snapshotted first, because the virtual ChangePluginInfo
                // below clears PluginInfoList.
                removePluginInfos.AddRange(this.PluginInfoList);

                this.ChangePluginInfo(newPluginInfo);

                // Each ancestor gets the new entry by a direct add at its own level, and this
                // happens before the old entries are withdrawn.
                XMLCommandBase parent = this.Parent;
                while (parent != null)
                {
                    if (!parent.PluginInfoList.Contains(newPluginInfo))
                    {
                        parent.PluginInfoList.Add(newPluginInfo);
                    }
                    parent = parent.Parent;
                }
                // Example: with dependencies {A, B} and pluginName naming C, the node ends with
                // {C}, every ancestor holds C, and A and B are then offered for removal through
                // RemovePluginInfo.
                this.RemovePluginInfos(removePluginInfos);
            }
        }

        /// <summary>
        /// 获取当前依赖项的插件名
        /// </summary>
        /// <returns></returns>
        internal string GetPluginInfosName()
        {
            string ret = string.Empty;
            // Joins names with semicolons in list order, so A and B give "A;B"; an empty list
            // gives an empty string.
            foreach (PluginInfo pluginInfo in this.PluginInfoList)
            {
                if (ret == string.Empty)
                {
                    ret = pluginInfo.Name;
                }
                else
                {
                    ret += ";" + pluginInfo.Name;
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取默认的插件信息
        /// </summary>
        /// <returns></returns>
        internal PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo retPluginInfo = null;
            if (this.PluginInfoList != null)
            {
                if (this.PluginInfoList.Count > 0)
                {
                    // First preference is the earliest dependency that IsSuperMapAssembly rejects.
                    for (int i = 0; i < this.PluginInfoList.Count; i++)
                    {
                        //如果与当前插件无关的插件优先使用
                        if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(this.PluginInfoList[i]))
                        {
                            retPluginInfo = this.PluginInfoList[i];
                            break;
                        }
                    }
                    //如果找到的插件还是为空，则寻找第一个可用的插件
                    if (retPluginInfo == null)
                    {
                        Plugin plugin = null;
                        // Second preference, reached only when IsSuperMapAssembly accepts every
                        // dependency, is the first loaded plugin it rejects, and that plugin need
                        // not be one of this node's dependencies.
                        for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                        {
                            plugin = Application.ActiveApplication.PluginManager[i];
                            //如果与当前插件无关的插件优先使用
                            if (!CommonToolkit.AssemblyWrap.IsSuperMapAssembly(plugin.PluginInfo))
                            {
                                retPluginInfo = plugin.PluginInfo;
                                break;
                            }
                        }
                    }
                }
            }
            //如果最后还为空，则使用依赖项目中的默认插件，防止没有插件的情况
            if (retPluginInfo == null && this.PluginInfoList.Count > 0)
            {
                // Last resort is the first dependency, so for {S1, S2}, both accepted and with no
                // rejected plugin loaded, the result is S1; an empty list yields null.
                retPluginInfo = this.PluginInfoList[0];
            }

            return retPluginInfo;
        }

        /// <summary>
        /// 更改其父节点
        /// </summary>
        /// <param name="parent"></param>
        internal void ChangeParent(XMLCommandBase parent)
        {
            try
            {
                if (parent != null)
                {
                    // Dependencies are merged into the new parent before the link is set; the old
                    // parent's list and child collection are not touched here, and a null parent
                    // leaves everything unchanged.
                    parent.AddPluginInfos(this.PluginInfoList);
                    m_parent = parent;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 克隆指定父节点对象
        /// 1、根据指定的对象克隆一份可操作对象，但披的id保持相同。
        /// 2、这个利用了C#对象的接口特性。
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public virtual XMLCommandBase Clone(XMLCommandBase parent)
        {
            // The base returns null, which CopyTo treats as nothing to attach.
            return null;
        }

        /// <summary>
        /// 插入一个子项
        /// </summary>
        /// <param name="preItem"></param>
        /// <param name="insertItem"></param>
        public virtual void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="subItem"></param>
        public virtual void AddSubItem(XMLCommandBase subItem)
        {
        }

        /// <summary>
        /// 从父节点上删除当前命令，具体方法由子类决定
        /// </summary>
        /// <returns></returns>
        protected virtual bool DoRemove()
        {
            // Overrides should return true only when the node was actually detached, because
            // Remove clears the parent link and withdraws plugin infos only on true.
            return false;
        }

        internal virtual bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            // Base rule: removal is allowed only when this node's own list does not contain the
            // entry; overrides can supply a different test.
            return !m_pluginInfoList.Contains(pluginInfo);
        }

        /// <summary>
        /// 将指定插件的相关信息保存出来
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        internal virtual XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            // The base returns null; the combo box item override returns a copy restricted to the
            // given plugin.
            return null;
        }

        /// <summary>
        /// 更改该命令对象的信息包插件
        /// </summary>
        /// <param name="pluginInfo"></param>
        internal virtual void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // Replaces rather than adds, so afterwards the list holds exactly the given entry;
            // ancestors are not updated here.
            this.PluginInfoList.Clear();
            this.PluginInfoList.Add(pluginInfo);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        internal virtual void ClearResources()
        {
        }

        /// <summary>
        /// 将当前节点保存到XML中
        /// </summary>
        internal virtual System.Xml.XmlElement ToXML(System.Xml.XmlDocument document)
        {
            // The base produces no element.
            return null;
        }

        internal virtual string GetEnabledKey(string key)
        {
            string retValue = string.Empty;
            try
            {
                // The result is empty unless both XMLCreator and its DefaultValueCreator are
                // present; because the base XMLCreator is null, only subclasses that override it
                // can return a key, and failures are logged and also give an empty string.
                if (XMLCreator != null)
                {
                    if (XMLCreator.DefaultValueCreator != null)
                    {
                        retValue = XMLCreator.DefaultValueCreator.GetDefaultKey(key);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retValue;
        }


        /// <summary>
        /// 判断是否包含指定的UI动作类型对象，主要用于确保每一个命令对象类型不能重复使用。
        /// </summary>
        /// <param name="ctrlActionType"></param>
        /// <returns></returns>
        internal virtual bool ContainsAction(Type ctrlActionType)
        {
            // The base reports that no action type is contained.
            return false;
        }

        /// <summary>
        /// 获取命令的个数
        /// </summary>
        /// <returns></returns>
        internal virtual int GetCommandsCount()
        {
            // The base counts a node as a single command.
            return 1;
        }
        internal virtual IXMLCreator XMLCreator
        {
            get
            {
                // With no creator in the base, GetEnabledKey returns an empty string.
                return null;
            }
        }
    }
}
