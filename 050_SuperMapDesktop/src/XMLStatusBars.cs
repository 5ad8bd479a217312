/*
 * The root of the status bar definitions in plugin configuration. It loads status bar elements
 * from an XML document, merges definitions from other plugins, and writes them back out per
 * plugin. Every XMLStatusBar lives in m_statusBars. Merge drops incoming bars whose FormClassName
 * is already present, and Save splits the combined set back into one XMLStatusBars per plugin info
 * through SaveToPluginInfo. CreateElement adds a new bar with a unique default form class name.
 * Load needs at least one plugin info, because every bar it builds takes the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏根节点
    /// </summary>
    internal class XMLStatusBars : XMLCommandBase
    {
        /// <summary>
        /// Created in both constructors, so it is never null.
        /// </summary>
        private XMLStatusBarCollection m_statusBars;

        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 状态栏集合
        /// </summary>
        public XMLStatusBarCollection StatusBars
        {
            get
            {
                return m_statusBars;
            }
        }

        /// <summary>
        /// 状态栏
        /// </summary>
        /// <param name="pluginInfo"></param>
        public XMLStatusBars(PluginInfo pluginInfo)
        {
            m_commandType = XMLCommandType.StatusBars;
            // This constructor registers the plugin info. The parameterless one is used by Clone,
            // which adds the plugin infos afterwards.
            this.AddPluginInfo(pluginInfo);
            m_statusBars = new XMLStatusBarCollection();
        }

        /// <summary>
        /// 状态栏
        /// </summary>
        public XMLStatusBars()
        {
            m_commandType = XMLCommandType.StatusBars;
            m_statusBars = new XMLStatusBarCollection();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <returns></returns>
        public bool Load(XmlDocument xmlDocument)
        {
            try
            {
                // Only the first status-bars element is used. When the document has none, the
                // indexer yields null, the loop throws, the empty catch swallows it, and Load
                // still returns true with no bars added.
                XmlElement xmlNodeStatusBars = (XmlElement)xmlDocument.GetElementsByTagName(XMLCommandBase.g_NodeStatusbars)[0];

                foreach (XmlNode xmlNodeStatusBar in xmlNodeStatusBars.ChildNodes)
                {
                    if (xmlNodeStatusBar is XmlElement)
                    {
                        XMLStatusBar statusBar = null;
                        // Only status bar elements create entries; other element names are
                        // skipped.
                        if (xmlNodeStatusBar.LocalName.Equals(XMLCommandBase.g_NodeStatusbar))
                        {
                            // PluginInfoList[0] throws when the list is empty. The exception is
                            // swallowed, loading stops there, and bars added before it remain.
                            statusBar = new XMLStatusBar(this.PluginInfoList[0], this);
                            statusBar.Initialize(xmlNodeStatusBar as XmlElement);
                        }

                        if (statusBar != null)
                        {
                            this.m_statusBars.Add(statusBar);
                        }
                    }
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="otherBars"></param>
        /// <returns></returns>
        public bool Merge(XMLStatusBars otherBars)
        {
            // The other set's plugin infos are added before its bars are processed.
            this.AddPluginInfos(otherBars.PluginInfoList);

            foreach (XMLStatusBar xmlStatusBarOther in otherBars.StatusBars)
            {
                // Null entries in the other set are skipped.
                if (xmlStatusBarOther == null)
                {
                    continue;
                }

                //有FormClassName属性的合并...
                if (xmlStatusBarOther.FormClassName != string.Empty
                    && xmlStatusBarOther.FormClassName.Length != 0)
                {
                    // The name indexer returns null when no bar here has that FormClassName, and
                    // only then is the other bar copied in, so an existing bar wins over an
                    // incoming one. Bars without a name are always copied.
                    XMLStatusBar xmlStatusBarThis = this.m_statusBars[xmlStatusBarOther.FormClassName];
                    if (xmlStatusBarThis == null)
                    {
                        xmlStatusBarOther.CopyTo(this);
                    }
                }
                else
                {
                    xmlStatusBarOther.CopyTo(this);
                }
            }

            return true;
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void Sort()
        {
            this.m_statusBars.Sort();
        }

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLStatusBars xmlStatusBars = null;
            try
            {
                // The copy is built from scratch rather than through base.Clone, and the parent
                // argument is not used.
                xmlStatusBars = new XMLStatusBars();
                xmlStatusBars.AddPluginInfos(this.PluginInfoList);

                for (int i = 0; i < this.m_statusBars.Count; i++)
                {
                    this.m_statusBars[i].CopyTo(xmlStatusBars);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlStatusBars;
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="subItem"></param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            // Appends without any ordering by Index, unlike InsertSubItem.
            m_statusBars.Add(subItem as XMLStatusBar);
        }

        /// <summary>
        /// Uses the same placement and renumbering as the dropdown. For [0,5] with the new bar
        /// placed after Index 0: addPos is 1 and the new Index is 1, and since 1&lt;5 nothing is
        /// renumbered, giving [0,1,5].
        /// </summary>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLStatusBar preCommand = preItem as XMLStatusBar;
                XMLStatusBar insertCommand = insertItem as XMLStatusBar;
                if (insertCommand != null)
                {
                    int addPos = 0;
                    insertCommand.Index = 0;
                    if (preCommand != null)
                    {
                        if (!this.m_statusBars.Contains(preCommand))
                        {
                            // A preceding bar that is not in this set raises an exception, which
                            // is logged, and nothing is inserted.
                            throw new Exception("Error.");
                        }

                        addPos = this.m_statusBars.IndexOf(preCommand) + 1;
                        insertCommand.Index = preCommand.Index + 1;
                    }

                    this.m_statusBars.Insert(addPos, insertCommand);
                    if (addPos + 1 < m_statusBars.Count
                        && insertCommand.Index >= m_statusBars[addPos + 1].Index)
                    {
                        for (int i = addPos + 1; i < this.m_statusBars.Count; i++)
                        {
                            m_statusBars[i].Index = (i - addPos) + insertCommand.Index;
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
        /// 保存
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool result = true;
            try
            {
                // For each plugin info, a filtered copy is built and stored as that plugin's
                // StatusBarDefines. An exception stops the loop, plugins already handled keep
                // their new value, and Save returns false.
                for (int i = 0; i < this.PluginInfoList.Count; i++)
                {
                    PluginInfo pluginInfo = this.PluginInfoList[i];
                    XMLStatusBars newItem = this.SaveToPluginInfo(pluginInfo, null) as XMLStatusBars;
                    pluginInfo.StatusBarDefines = newItem;
                }
            }
            catch (Exception ex)
            {
                result = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLStatusBar statusBar = null;
            try
            {
                // The plugin info comes from the base. The form class name is made unique before
                // the bar joins the set.
                PluginInfo pluginInfo = this.GetDefaultPluginInfo();

                statusBar = new XMLStatusBar(pluginInfo, this);
                // GetDefaultText runs before the new bar is added, so the check covers only the
                // bars that already exist.
                statusBar.FormClassName = this.GetDefaultText("StatusBarForm");
                this.m_statusBars.Add(statusBar);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return statusBar;
        }

        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool canDelete = true;
            try
            {
                // Removal is refused when the given plugin info is the only one. Otherwise any bar
                // that refuses blocks removal for the whole set.
                if (this.PluginInfoList.Count == 1
                    && this.PluginInfoList[0] == pluginInfo)
                {
                    canDelete = false;
                }
                else
                {
                    for (int i = 0; i < this.m_statusBars.Count; i++)
                    {
                        XMLStatusBar xmlStatusBar = this.m_statusBars[i];
                        if (!xmlStatusBar.CanRemovePluginInfo(pluginInfo))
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

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLStatusBars newItem = null;
            try
            {
                // Returns null when this set does not include the plugin info. Otherwise it
                // returns a new set holding only the bars whose own SaveToPluginInfo returns a
                // non-null result.
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    newItem = new XMLStatusBars(pluginInfo);
                    for (int i = 0; i < this.m_statusBars.Count; i++)
                    {
                        XMLStatusBar xmlItem = this.m_statusBars[i].SaveToPluginInfo(pluginInfo, newItem) as XMLStatusBar;
                        if (xmlItem != null)
                        {
                            newItem.StatusBars.Add(xmlItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return newItem;
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement xmlNode = null;
            try
            {
                if (document != null)
                {
                    xmlNode = document.CreateElement(XMLCommandBase.g_NodeStatusbars);

                    // Bars are written in list order, so calling Sort first controls the order in
                    // the XML.
                    for (int i = 0; i < this.m_statusBars.Count; i++)
                    {
                        XmlElement xmlChildNode = this.m_statusBars[i].ToXML(document);
                        xmlNode.AppendChild(xmlChildNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlNode;
        }

        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            base.ChangePluginInfo(pluginInfo);

            try
            {
                for (int i = 0; i < this.m_statusBars.Count; i++)
                {
                    // Each bar receives the plugin info through AddPluginInfo.
                    this.m_statusBars[i].AddPluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Appends 1, 2, and so on until a name is free. With "StatusBarForm" and "StatusBarForm1"
        /// taken, it tries the bare name, then 1, then returns "StatusBarForm2".
        /// </summary>
        private string GetDefaultText(string text)
        {
            string defaultText = text;
            try
            {
                int i = 0;
                while (!this.IsTextEnabled(defaultText))
                {
                    i++;
                    defaultText = text + i.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return defaultText;
        }

        private bool IsTextEnabled(string text)
        {
            bool isenabled = true;

            try
            {
                for (int i = 0; i < this.m_statusBars.Count; i++)
                {
                    XMLStatusBar xmlForm = this.m_statusBars[i];
                    // The comparison ignores case under the current culture, and null entries are
                    // skipped.
                    if (xmlForm != null && xmlForm.FormClassName.Equals(text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isenabled = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // If the scan throws, the method reports the name as free, which also ends the
                // loop in GetDefaultText.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isenabled;
        }
    }
}
