/*
 * Holds the dock bar definitions of the XML command model together with the plugin infos they came
 * from. Load fills the collection from the first dockbar element of a document, and Merge folds in
 * another instance. Save splits the definitions back into one XMLDockBars per plugin info through
 * SaveToPluginInfo. ToXML writes a dockbar element with one child per item, and CreateElement,
 * AddSubItem and InsertSubItem let the editing side add items. Most methods catch exceptions, log
 * the stack trace to the application output, and return whatever was built so far.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// dockbar集合的类
    /// 包含了许多dockbar与dockbargroup的对象。
    /// </summary>
    internal class XMLDockBars :XMLCommandBase
    {
        private IXMLCreator m_xmlCreator;

        private XMLDockBarCollection m_dockBars;

        /// <summary>
        /// 当前子项是不是容器
        /// 对于XMLDockBars类来说，它不是容器。
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 创建器，
        /// XMLDockBars创建器
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                // Built on first access with a default-value creator bound to this object, then
                // reused for every later call.
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLDockBarBaseCreator(this);
                    m_xmlCreator.DefaultValueCreator = new DockBarBaseDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        public XMLDockBarCollection DockBars
        {
            get
            {
                return m_dockBars;
            }
        }

        /// <summary>
        /// XMLDockBars构造函数
        /// </summary>
        /// <param name="pluginInfo">一个PluginInfo的对象</param>
        public XMLDockBars(PluginInfo pluginInfo)
        {
            // The parameterless constructor adds no plugin info. Load on such an instance
            // therefore depends on PluginInfoList[0] having been added afterwards, as Clone does
            // with AddPluginInfos.
            AddPluginInfo(pluginInfo);
            m_commandType = XMLCommandType.DockBars;
            m_dockBars = new XMLDockBarCollection();
        }

        /// <summary>
        /// XMLDockBars构造函数
        /// </summary>
        public XMLDockBars()
        {
            m_commandType = XMLCommandType.DockBars;
            m_dockBars = new XMLDockBarCollection();
        }

        /// <summary>
        /// 从XML文档中构建对象
        /// </summary>
        /// <param name="xmlDocument">XML文档</param>
        /// <returns></returns>
        public bool Load(XmlDocument xmlDocument)
        {
            try
            {
                // Takes the first dockbar element anywhere in the document. If there is none, the
                // XmlNodeList indexer gives null, the ChildNodes access throws, and the catch
                // leaves the collection empty.
                XmlElement xmlElementDockBars = xmlDocument.GetElementsByTagName("dockbar")[0] as XmlElement;

                foreach (XmlNode node in xmlElementDockBars.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        XMLDockBarBase dockBarBase = null;
                        // Non-element children such as comments are skipped above, and elements
                        // whose local name matches neither constant are ignored.
                        if (node.LocalName.Equals(g_ControlBarName))
                        {
                            // Every loaded item is tied to the first plugin info of this object.
                            dockBarBase = new XMLDockBar(PluginInfoList[0], this);
                            
                        }
                        else if (node.LocalName.Equals(g_ControlBarGroupName))
                        {
                            dockBarBase = new XMLDockBarGroup(PluginInfoList[0], this);
                        }

                        if (dockBarBase != null)
                        {
                            dockBarBase.Initialize(node as XmlElement);
                            // Add merges a group into an earlier group with the same key instead
                            // of appending it.
                            m_dockBars.Add(dockBarBase);
                        }
                    }
                }
            }
            catch
            {
            }

            // Reports true even when parsing stopped on an exception; items added before the
            // failure remain.
            return true;
        }

        /// <summary>
        /// 将另外一个XMLDockBars的对象合并到当前对象中。
        /// </summary>
        /// <param name="otherBars">另外一个同类型的对象</param>
        /// <returns></returns>
        public bool Merge(XMLDockBars otherBars)
        {
            // The other object's plugin infos are taken over before its items, whatever happens to
            // the items.
            this.AddPluginInfos(otherBars.PluginInfoList);

            foreach (XMLDockBarBase subCommandItem in otherBars.DockBars)
            {
                if (subCommandItem is XMLDockBar)
                {
                    if ((subCommandItem.Key != string.Empty) && (subCommandItem.Key.Length != 0))
                    {
                        // Keyed bars are copied only when no item with that key exists yet,
                        // compared ignoring case; bars with an empty key are always copied.
                        XMLDockBarBase subCommandItemCurrent = this.m_dockBars[subCommandItem.Key];

                        if (subCommandItemCurrent == null)
                        {
                            subCommandItem.CopyTo(this);
                        }
                    }
                    else
                    {
                        subCommandItem.CopyTo(this);
                    }
                }
                else if (subCommandItem is XMLDockBarGroup)
                {
                    // Groups with an empty key have no else branch and are skipped. A keyed group
                    // is copied when nothing, or only a single bar, holds its key. It is merged
                    // into the existing group when one does.
                    if ((subCommandItem.Key != string.Empty) && (subCommandItem.Key.Length != 0))
                    {
                        XMLDockBarBase subCommandItemCurrent = this.m_dockBars[subCommandItem.Key];

                        if ((subCommandItemCurrent == null) || (subCommandItemCurrent is XMLDockBar))
                        {
                            subCommandItem.CopyTo(this);
                        }
                        else if (subCommandItemCurrent is XMLDockBarGroup)
                        {
                            (subCommandItemCurrent as XMLDockBarGroup).Merge(subCommandItem as XMLDockBarGroup);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 用于将Dockbar对象集合中包含的对象进行排序
        /// </summary>
        public void Sort()
        {
            m_dockBars.Sort();
        }

        /// <summary>
        /// 克隆当前的对象
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            // If an item's CopyTo throws, the clone built so far is still returned, with its
            // plugin infos and the items copied before the failure.
            XMLDockBars newDockBars = null;

            try
            {
                newDockBars = new XMLDockBars();
                newDockBars.AddPluginInfos(this.PluginInfoList);                

                for (int i = 0; i < m_dockBars.Count; i++)
                {
                    m_dockBars[i].CopyTo(newDockBars);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return newDockBars;
        }

        /// <summary>
        /// 供合并菜单中的增加菜单项之间所调用的函数。
        /// </summary>
        /// <param name="subItem"></param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            try
            {
                // A subItem that is not an XMLDockBarBase becomes null under as, and Add ignores
                // it.
                m_dockBars.Add(subItem as XMLDockBarBase);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加一个菜单项到某一菜单项的后一个菜单项的位置。
        /// </summary>
        /// <param name="preItem"></param>
        /// <param name="insertItem"></param>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLDockBarBase preDockBarBase = preItem as XMLDockBarBase;
                XMLDockBarBase insertDockBarBase = insertItem as XMLDockBarBase;

                if (insertDockBarBase != null)
                {
                    // Inserts after preItem at the next list position with an Index one higher, or
                    // at the front with Index 0 when preItem is null. Example: Index values 0,1,2
                    // with preItem at position 0 give the new item position 1 and Index 1. The old
                    // item now at position 2 also has Index 1, so the loop renumbers positions 2
                    // and 3 to 2 and 3, giving 0,1,2,3.
                    int index = 0;

                    insertDockBarBase.Index = 0;

                    if (preDockBarBase != null)
                    {
                        if (!m_dockBars.Contains(preDockBarBase))
                        {
                            // The new item's Index has already been set to 0 when this throws; the
                            // exception is logged and nothing is inserted.
                            throw new Exception("Error.");
                        }

                        index = m_dockBars.IndexOf(preDockBarBase) + 1;
                        insertDockBarBase.Index = preDockBarBase.Index + 1;
                    }
                                       
                    m_dockBars.Insert(index, insertDockBarBase);

                    // Later items are renumbered only when the one right after the insert no
                    // longer has a higher Index; otherwise existing gaps are kept.
                    if ((index + 1 < m_dockBars.Count) && (insertDockBarBase.Index >= m_dockBars[index + 1].Index))
                    {
                        for (int i = (index + 1); i < m_dockBars.Count; i++)
                        {
                             m_dockBars[i].Index = i - index + insertDockBarBase.Index;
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
        /// 从XMLDockBars中构建XML格式的字符串,并将它保存到当前对象的PluginInfo属性值包含的插件信息。
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool result = true;

            try
            {
                // Each plugin info receives its own XMLDockBars holding what SaveToPluginInfo
                // keeps for it, stored in DockBarDefines.
                for (int i = 0; i < PluginInfoList.Count; i++)
                {
                    PluginInfo pluginInfo = PluginInfoList[i];

                    XMLDockBars dockBarsNew = SaveToPluginInfo(pluginInfo, null) as XMLDockBars;

                    pluginInfo.DockBarDefines = dockBarsNew;
                }
            }
            catch (Exception exception)
            {
                // Only exceptions escaping SaveToPluginInfo land here, since that method catches
                // its own. Infos handled before the failure keep their new definitions.
                result = false;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }
        /// <summary>
        /// 创建DockBar对象
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLDockBarBase xmlDockBase = null;
            try
            {
                // The created element is added to this collection immediately. A non-dock-bar
                // result becomes null and Add skips it, but null is still returned.
                xmlDockBase = XMLCreator.CreateElement(commandType) as XMLDockBarBase;
                this.m_dockBars.Add(xmlDockBase);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return xmlDockBase;
        }

        /// <summary>
        /// 是否可以移除插件信息
        /// 此移除是针对DockBar的对象进行的
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <returns></returns>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool bRet = true;
            try
            {
                // Refuses when the given info is the only one this object has; otherwise refuses
                // as soon as any item refuses. An exception leaves the answer as it stood, so the
                // result is true if no check had failed yet.
                if ((this.PluginInfoList.Count == 1) && (this.PluginInfoList[0] == pluginInfo))
                {
                    bRet = false;
                }
                else
                {
                    for (int i = 0; i < this.m_dockBars.Count; i++)
                    {
                        XMLDockBarBase XMLDockBarBase = this.m_dockBars[i];

                        if (!XMLDockBarBase.CanRemovePluginInfo(pluginInfo))
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return bRet;
        }
        /// <summary>
        /// 保存DockBars对象到指定插件中
        /// </summary>
        /// <param name="pluginInfo"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLDockBars dockBarsNew = null;
            try
            {
                // Returns null for a plugin info that is not in PluginInfoList.
                if (PluginInfoList.Contains(pluginInfo))
                {
                    dockBarsNew = new XMLDockBars(pluginInfo);

                    for (int i = 0; i < m_dockBars.Count; i++)
                    {
                        XMLDockBarBase dockBarBase = m_dockBars[i].SaveToPluginInfo(pluginInfo, dockBarsNew) as XMLDockBarBase;

                        // Items that return null are left out, and adding through DockBars.Add
                        // merges groups that share a key.
                        if (dockBarBase != null)
                        {
                            dockBarsNew.DockBars.Add(dockBarBase);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return dockBarsNew;

        }

        /// <summary>
        /// 从DockBars中的数据构建XmlElement
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlElement = null;
            try
            {
                // A null document yields null rather than an empty element.
                if (document != null)
                {
                    xmlElement = document.CreateElement("dockbar");

                    for (int i = 0; i < m_dockBars.Count; i++)
                    {
                        // Children are written in list order, so call Sort first if the saved
                        // order should follow the items' ordering.
                        XmlElement xmlNodeCtrlBar = m_dockBars[i].ToXML(document);
                        xmlElement.AppendChild(xmlNodeCtrlBar);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return xmlElement;
        }
        /// <summary>
        /// 改变插件对象，将当前插件对象信息改变到指定的插件中
        /// </summary>
        /// <param name="pluginInfo"></param>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            //指改变当前对象的插件信息
            base.ChangePluginInfo(pluginInfo);

            //改变子对象的插件信息
            try
            {
                // Runs after the base call has changed this object's own info. An exception stops
                // the loop, leaving earlier items changed and later ones not.
                for (int i = 0; i < m_dockBars.Count; i++)
                {
                    m_dockBars[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
