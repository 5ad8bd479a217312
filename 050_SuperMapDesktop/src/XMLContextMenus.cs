/*
 * Holds the context menu definitions of one or more plugins as a flat, non-container list of
 * XMLContextMenu objects. Load reads the children of a plugin's context-menus element, and Merge
 * folds in another instance, combining menus that share a MenuStrip key. Clone, SaveToPluginInfo
 * and ToXML go the other way, producing copies, per-plugin subsets or XML elements, and Save
 * stores a subset on each registered plugin info. Most members catch exceptions, and most of those
 * only write the stack trace to the application output, so failure shows up as null, false or a
 * partial result rather than an exception. The XML creator is built lazily and also serves
 * GetEnabledKey through its default value creator.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 系统模块右键菜单的表示
    /// </summary>
    /// <remarks>
    /// 系统中右键菜单的表示方式，SuperMap.Desktop.XMLContextMenus类是基于XMLCommandBase类的，其包含
    /// SuperMap.Desktop.XMLContextMenu类对象放在tContextMenus对象中，每个右键菜单都是一个菜单条对象
    /// 和系统功能Command关联，右键菜单对象中每个菜单条同时可以和一个菜单项绑定。
    /// </remarks>
    internal class XMLContextMenus : XMLCommandBase
    {
        // 右键菜单XML对象创建类
        private IXMLCreator m_xmlCreator;

        // 右键菜单XML对象列表
        private XMLContextMenuCollection m_contextMenus;

        /// <summary>
        /// 构造函数，指定菜单来自的插件信息.DLL文件。
        /// </summary>
        /// <param name="pluginInfo">
        /// 插件信息类，主要包括插件名字，插件描述，插件文件名（.DLL）
        /// </param>
        public XMLContextMenus(PluginInfo pluginInfo)
        {
            // Registers the plugin first, so PluginInfoList[0], which Load uses for every menu it
            // reads, is this plugin.
            this.AddPluginInfo(pluginInfo);
            this.m_commandType = XMLCommandType.ContextMenus;
            this.m_contextMenus = new XMLContextMenuCollection();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public XMLContextMenus()
        {
            this.m_commandType = XMLCommandType.ContextMenus;
            this.m_contextMenus = new XMLContextMenuCollection();
        }

        /// <summary>
        /// XML dom对象创建类
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
                    // Built on first access; both the creator and its default value creator are
                    // bound to this instance, and GetEnabledKey relies on this exact default value
                    // creator type.
                    m_xmlCreator = new XMLContextMenuCreator(this);
                    m_xmlCreator.DefaultValueCreator = new ContextMenuDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// 对象是否是容器
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 得到右键菜单列表
        /// </summary>
        public XMLContextMenuCollection ContextMenus
        {
            get { return m_contextMenus; }
        }

        /// <summary>
        /// 由保存的右键菜单的XML对象加载右键菜单对象
        /// </summary>
        /// <param name="xmlDocument">
        /// 右键菜单对应的XML对象
        /// </param>
        /// <returns>
        /// Bool
        /// </returns>
        public bool Load(XmlDocument xmlDocument)
        {
            try
            {
                // If the document has no such element, the indexer yields null and the ChildNodes
                // access below throws; the catch absorbs it, so Load still returns true with no
                // menus added.
                XmlElement xmlElementContextMenus = (XmlElement)xmlDocument.GetElementsByTagName(g_NodeContextMenus)[0];

                XMLContextMenu xmlContextMenu;
                foreach (XmlNode xmlNode in xmlElementContextMenus.ChildNodes)
                {
                    // Text, whitespace and comment nodes are skipped; element names are compared
                    // case-insensitively using the current culture.
                    if (xmlNode is XmlElement)
                    {
                        xmlContextMenu = null;
                        if (xmlNode.LocalName.Equals(g_NodeContextMenu, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Every loaded menu is tied to the first registered plugin info,
                            // whichever element it came from.
                            xmlContextMenu = new XMLContextMenu(this.PluginInfoList[0], this);
                            xmlContextMenu.Initialize(xmlNode as XmlElement);
                        }
                        if (xmlContextMenu != null)
                        {
                            this.m_contextMenus.Add(xmlContextMenu);
                        }
                    }
                }
            }
            catch
            {
                // 当前插件没有右键菜单XML对象，忽略这个错误。
            }
            // Returns true even when reading failed, so callers cannot tell an empty load from a
            // failed one.
            return true;
        }

        /// <summary>
        /// 合并右键菜单对象
        /// </summary>
        /// <param name="otherContextMenus">
        /// 右键菜单
        /// </param>
        /// <returns>
        /// Bool
        /// </returns>
        public bool Merge(XMLContextMenus otherContextMenus)
        {
            // Plugin infos are taken over before the menus, so merged menus can refer to every
            // contributing plugin.
            this.AddPluginInfos(otherContextMenus.PluginInfoList);
            XMLContextMenu oldMenu;
            foreach (XMLContextMenu newMenu in otherContextMenus.ContextMenus)
            {
                if (newMenu != null)
                {
                    // Menus with a MenuStrip key are matched by it; those without one are always
                    // copied, so several unkeyed menus can coexist. For example, if this holds "A"
                    // and the other holds "A" and "B", "A" is merged into the existing menu and
                    // "B" is copied.
                    if ((newMenu.MenuStrip != String.Empty) && (newMenu.MenuStrip.Length != 0))
                    {
                        // The null check below treats a null result as "no menu with this key
                        // yet".
                        oldMenu = m_contextMenus[newMenu.MenuStrip];
                        if (oldMenu == null)
                        {
                            newMenu.CopyTo(this);
                        }
                        else
                        {
                            oldMenu.Merge(newMenu);
                        }
                    }
                    else
                    {
                        newMenu.CopyTo(this);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 给右键菜单列表排序
        /// </summary>
        public void Sort()
        {
            // Ordering is decided by XMLContextMenuCollection.Sort.
            this.m_contextMenus.Sort();
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <param name="parent">复制后的父对象</param>
        /// <returns>克隆后的右键菜单对象</returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLContextMenus newInstance = null;
            try
            {
                // Plugin infos are added before copying, so each CopyTo sees the full list on the
                // new instance.
                newInstance = new XMLContextMenus();
                newInstance.AddPluginInfos(this.PluginInfoList);
                for (int i = 0; i < this.m_contextMenus.Count; i++)
                {
                    this.m_contextMenus[i].CopyTo(newInstance);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Null if construction failed; if a CopyTo fails, only the menus copied before it are
            // present.
            return newInstance;
        }

        /// <summary>
        /// 保存右键菜单信息.
        /// </summary>
        public bool Save()
        {
            bool saved = true;
            try
            {
                for (int i = 0; i < this.PluginInfoList.Count; i++)
                {
                    PluginInfo pluginInfo = this.PluginInfoList[i];
                    // Each plugin info receives its own subset built by SaveToPluginInfo; if one
                    // throws, the loop stops, plugins already handled keep their new defines, and
                    // false is returned.
                    XMLContextMenus contextMenus = this.SaveToPluginInfo(pluginInfo, null) as XMLContextMenus;
                    pluginInfo.ContextMenuDefines = contextMenus;
                }
            }
            catch (Exception ex)
            {
                saved = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return saved;
        }

        /// <summary>
        /// 在指定右键菜单的前面插入右键菜单
        /// </summary>
        /// <param name="preItem">
        /// 指定的函数
        /// </param>
        /// <param name="insertItem">
        /// 需要插入的右键菜单
        /// </param>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLContextMenu preContextMenu = preItem as XMLContextMenu;
                XMLContextMenu insertContextMenu = insertItem as XMLContextMenu;
                if (insertContextMenu != null)
                {
                    // With no valid preceding menu, the new menu goes to position 0 with Index 0;
                    // otherwise it goes right after the preceding one with that menu's Index + 1.
                    // A preceding menu not in this list throws, is logged, and nothing is
                    // inserted.
                    int index = 0;
                    insertContextMenu.Index = 0;
                    if (preContextMenu != null)
                    {
                        if (!m_contextMenus.Contains(preContextMenu))
                        {
                            throw new Exception("Error.");
                        }
                        index = m_contextMenus.IndexOf(preContextMenu) + 1;
                        insertContextMenu.Index = preContextMenu.Index + 1;
                    }
                    this.m_contextMenus.Insert(index, insertContextMenu);

                    // Renumbers only when the following item's Index would not stay above the
                    // inserted one. Example: Indexes [0,1,2] with an insert after the first give
                    // position 1 and Index 1; the following items get 2 and 3, ending with
                    // [0,1,2,3].
                    if (((index + 1) < m_contextMenus.Count) && (insertContextMenu.Index >= m_contextMenus[index + 1].Index))
                    {
                        for (int i = index + 1; i < m_contextMenus.Count; i++)
                        {
                            m_contextMenus[i].Index = i - index + insertContextMenu.Index;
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
        /// 把右键菜单添加到右键菜单的集合中
        /// </summary>
        /// <param name="subItem">
        /// 需要添加的右键菜单
        /// </param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            // The as-cast means an argument that is not an XMLContextMenu is added as null.
            this.m_contextMenus.Add(subItem as XMLContextMenu);
        }

        /// <summary>
        /// 移除插件信息
        /// </summary>
        /// <param name="pluginInfo">
        /// 插件信息
        /// </param>
        /// <returns>
        /// Bool
        /// </returns>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            // Removal is allowed unless some menu refuses; the first refusal stops the scan.
            bool canRemove = true;
            try
            {
                for (int i = 0; i < this.m_contextMenus.Count; i++)
                {
                    XMLContextMenu contextMenu = this.m_contextMenus[i];
                    if (!contextMenu.CanRemovePluginInfo(pluginInfo))
                    {
                        canRemove = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return canRemove;
        }

        /// <summary>
        /// 创建XML菜单对象到右键菜单列表中
        /// </summary>
        /// <param name="commandType">菜单类型</param>
        /// <returns>新菜单</returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLContextMenu contextMenu = null;
            try
            {
                // The new menu is stored in this collection as well as returned; on failure null
                // is logged and returned.
                contextMenu = this.XMLCreator.CreateElement(commandType) as XMLContextMenu;
                this.m_contextMenus.Add(contextMenu);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return contextMenu;
        }

        /// <summary>
        /// 保存XML图元对象到Dll对象中的XML台
        /// </summary>
        /// <remarks>把XML图元对象保存到Dll对象中的XML台，在保存时可以指定PluginInfo，不同PluginInfo得到的XML对象不同。</remarks>
        /// <param name="pluginInfo">
        /// 指定插件信息的XML对象
        /// </param>
        /// <param name="parent">
        /// 指定父对象
        /// </param>
        /// <returns>
        /// XMLCommandBase
        /// </returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLContextMenus result = null;
            try
            {
                // The result is tagged with the given plugin, and it keeps only the menus whose
                // own SaveToPluginInfo returns an XMLContextMenu for it.
                result = new XMLContextMenus(pluginInfo);
                for (int i = 0; i < this.m_contextMenus.Count; i++)
                {
                    XMLContextMenu xmlMenu = this.m_contextMenus[i].SaveToPluginInfo(pluginInfo, result) as XMLContextMenu;
                    if (xmlMenu != null)
                    {
                        result.ContextMenus.Add(xmlMenu);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 把XML右键菜单对象转换为XmlElement对象，并添加到指定的XmlDocument对象中
        /// </summary>
        /// <param name="document">XmlDocument对象</param>
        /// <returns>XmlElement对象</returns>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                // A null document yields a null element.
                if (document != null)
                {
                    // 创建<ContextMenus></ContextMenus>XML对象
                    element = document.CreateElement(g_NodeContextMenus);

                    // 添加右键菜单XML对象到<ContextMenus></ContextMenus>XML对象中
                    for (int i = 0; i < this.m_contextMenus.Count; i++)
                    {
                        // Children are appended in collection order; the returned element is
                        // created by the document but not attached to it here.
                        XmlElement childElement = this.m_contextMenus[i].ToXML(document);
                        element.AppendChild(childElement);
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
        /// 右键菜单条的Enabled属性与Key相关,菜单条要使用Enabled属性，必须设置Key
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base class is updated before the menus; an exception in one menu leaves the
            // menus after it unchanged.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < this.m_contextMenus.Count; i++)
                {
                    this.m_contextMenus[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到菜单条的可用性属性
        /// </summary>
        /// <param name="contextMenu">菜单对象</param>
        /// <param name="key">xml标记</param>
        /// <returns>根据key生成的默认key值</returns>
        internal string GetEnabledKey(XMLContextMenu contextMenu, string key)
        {
            // The cast holds because the XMLCreator getter sets a ContextMenuDefaultValueCreator,
            // and going through that getter also builds the creator if needed.
            return ((ContextMenuDefaultValueCreator)this.XMLCreator.DefaultValueCreator).GetDefaultKey(contextMenu, key);
        }
    }
}
