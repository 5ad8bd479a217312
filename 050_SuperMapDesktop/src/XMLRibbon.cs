/*
 * Keeps a ribbon as a list of tabs plus a dictionary that groups the same tabs under normalized
 * form-class names. Load fills only the tab list from the toolbox XML, and LoadFormClassDictionary
 * must then be called to build the dictionary. CreateElement and InsertSubItem add to both, while
 * AddSubItem touches only the list. Merge folds another ribbon's tabs in by key, Save splits the
 * tabs out per plugin info through SaveToPluginInfo, and ToXML writes the list back. Most methods
 * catch exceptions and write the stack trace to the application output instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon工具条
    /// </summary>
    internal class XMLRibbon : XMLCommandBase
    {
        private XMLRibbonTabCollection m_tabs;
        /// <summary>
        /// Keys come from GetRealFormClass, and each value holds the tabs registered under that
        /// form class. Tabs without a form class all share the empty-string key.
        /// </summary>
        private Dictionary<string, XMLRibbonTabCollection> m_formClassDictionary;
        private IXMLCreator m_xmlCreator;

        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                // The base value is set first and then pushed to every tab, so the whole tree
                // follows the ribbon's design mode.
                base.IsDesigning = value;
                foreach (XMLRibbonTab tab in m_tabs)
                {
                    tab.IsDesigning = value;
                }
            }
        }

        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取Ribbon所包含的选项卡集合
        /// </summary>
        public XMLRibbonTabCollection Tabs
        {
            get
            {
                return m_tabs;
            }
        }

        /// <summary>
        /// 获取窗口类名和窗口选项卡集合对应的集合
        /// </summary>
        public Dictionary<string, XMLRibbonTabCollection> FormClassDictionary
        {
            get
            {
                return m_formClassDictionary;
            }
        }

        internal override IXMLCreator XMLCreator
        {
            get
            {
                // Created on first access and then reused; both the creator and its default-value
                // creator are bound to this ribbon.
                if (m_xmlCreator == null)
                {
                    m_xmlCreator = new XMLRibbonItemsCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo">插件信息类</param>
        public XMLRibbon(PluginInfo pluginInfo)
        {
            m_parent = null;
            m_commandType = XMLCommandType.Ribbon;
            m_tabs = new XMLRibbonTabCollection();
            m_formClassDictionary = new Dictionary<string, XMLRibbonTabCollection>();

            AddPluginInfo(pluginInfo);
        }

        public XMLRibbon()
        {
            m_parent = null;
            m_commandType = XMLCommandType.Ribbon;
            m_tabs = new XMLRibbonTabCollection();
            m_formClassDictionary = new Dictionary<string, XMLRibbonTabCollection>();
        }

        /// <summary>
        /// 加载XML文件
        /// </summary>
        /// <param name="xmlDocument"></param>
        public bool Load(XmlDocument xmlDocument)
        {
            try
            {
                // Only the first toolbox element is read.
                XmlNodeList xmlToolBoxes = xmlDocument.GetElementsByTagName(g_NodeToolbox);
                if (xmlToolBoxes.Count > 0)
                {
                    XmlNode xmlToolBox = xmlToolBoxes[0];
                    // If the ribbon or tabs element is missing, the indexer yields null and the
                    // next access throws. The empty catch swallows that, so Load returns false
                    // unless tabs were already present.
                    XmlElement xmlNodeRibbon = xmlToolBox[g_ControlRibbonName];
                    XmlElement xmlNodeAction = xmlNodeRibbon[g_NodeTabs];

                    foreach (XmlNode node in xmlNodeAction.ChildNodes)
                    {
                        // Only child elements named exactly "tab" become tabs; text, comments and
                        // other element names are skipped.
                        if (node is XmlElement && node.Name.Equals("tab"))
                        {
                            // Every loaded tab is tied to the first entry of PluginInfoList. The
                            // ribbon must already hold a plugin info, or the exception ends
                            // loading.
                            XMLRibbonTab tab = new XMLRibbonTab(this.PluginInfoList[0], this);
                            tab.Initialize(node as XmlElement);
                            m_tabs.Add(tab);
                        }
                    }
                }
            }
            catch
            {
            }
            // Success means at least one tab exists, so a file whose tabs element is present but
            // empty also returns false.
            return m_tabs.Count > 0;
        }

        public bool LoadFormClassDictionary()
        {
            // The dictionary is not cleared first, so calling this twice registers each tab twice.
            foreach (XMLRibbonTab tab in m_tabs)
            {
                string formClass = tab.FormClassName;
                LoadFormClassDictionary(formClass, tab);
            }
            return true;
        }

        internal void LoadFormClassDictionary(string formClass, XMLRibbonTab xmlRibbonTab)
        {
            //formClass要求统一
            string strFormClass = GetRealFormClass(formClass);
            // Normalizing first lets the old underscore names and differently cased names land in
            // one dictionary entry.
            SetFormClassDictionaryValue(strFormClass, xmlRibbonTab);
        }

        /// <summary>
        /// 用来对窗口类名称进行判断
        /// _FormMap的数据为了向前兼容,要求对用到 com.supermap.desktop.FormMap
        /// </summary>
        /// <param name="formClass"></param>
        /// <returns></returns>
        public static string GetRealFormClass(string formClass)
        {
            // Null or empty becomes the empty string. The four known form classes are matched
            // case-insensitively, with or without the underscore, and rewritten to one spelling;
            // any other name is returned unchanged. For example, "supermap.desktop._formtabular"
            // becomes "SuperMap.Desktop.FormSuperTabular".
            string strFormClass = formClass;
            if (string.IsNullOrEmpty(formClass))
            {
                strFormClass = string.Empty;
            }
            else if (formClass.Equals("SuperMap.Desktop._FormMap", StringComparison.CurrentCultureIgnoreCase)
                || formClass.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
            {

                strFormClass = "SuperMap.Desktop.FormMap";
            }
            else if (formClass.Equals("SuperMap.Desktop._FormLayout", StringComparison.CurrentCultureIgnoreCase)
                || formClass.Equals("SuperMap.Desktop.FormLayout", StringComparison.CurrentCultureIgnoreCase))
            {

                strFormClass = "SuperMap.Desktop.FormLayout";
            }
            else if (formClass.Equals("SuperMap.Desktop._FormScene", StringComparison.CurrentCultureIgnoreCase)
                || formClass.Equals("SuperMap.Desktop.FormScene", StringComparison.CurrentCultureIgnoreCase))
            {

                strFormClass = "SuperMap.Desktop.FormScene";
            }
            else if (formClass.Equals("SuperMap.Desktop._FormTabular", StringComparison.CurrentCultureIgnoreCase)
                || formClass.Equals("SuperMap.Desktop.FormTabular", StringComparison.CurrentCultureIgnoreCase)
                || formClass.Equals("SuperMap.Desktop.FormSuperTabular", StringComparison.CurrentCultureIgnoreCase))
            {

                strFormClass = "SuperMap.Desktop.FormSuperTabular";
            }
            return strFormClass;
        }

        /// <summary>
        /// Appends the tab to the collection for formClass, creating that collection when the key
        /// is absent or maps to null. Duplicates are not checked, so one tab can appear twice under
        /// a key.
        /// </summary>
        private void SetFormClassDictionaryValue(string formClass, XMLRibbonTab xmlRibbonTab)
        {
            //XML可能存在形如:com.supermap.desktop.FormMap3的情形
            //在创建时要求确保这种情况不存在
            if (!m_formClassDictionary.ContainsKey(formClass))
            {
                m_formClassDictionary[formClass] = new XMLRibbonTabCollection();
            }
            else if (m_formClassDictionary[formClass] == null)
            {
                m_formClassDictionary[formClass] = new XMLRibbonTabCollection();
            }
            m_formClassDictionary[formClass].Add(xmlRibbonTab);
        }

        public void Sort()
        {
            m_tabs.Sort();
            foreach (string formClass in m_formClassDictionary.Keys)
            {
                XMLRibbonTabCollection tabs = m_formClassDictionary[formClass];
                if (tabs != null)
                {
                    tabs.Sort();
                }
            }
        }

        internal void Merge(XMLRibbon xmlRibbon)
        {
            try
            {
                this.AddPluginInfos(xmlRibbon.PluginInfoList);
                // A tab whose key already exists here is merged into the local tab, and any other
                // tab is copied in with CopyTo. An exception logs the stack trace and leaves the
                // remaining tabs unmerged.
                foreach (XMLRibbonTab tab in xmlRibbon.Tabs)
                {
                    if (this.Tabs.Contains(tab.Key))
                    {
                        XMLRibbonTab localTab = this.Tabs[tab.Key];
                        localTab.MergeTab(tab);
                    }
                    else
                    {
                        tab.CopyTo(this);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // The creator is always asked for a RibbonTab, and commandType only picks the form
            // class. A normal tab gets the empty form class, a contextual tab gets a placeholder
            // made unique by GetEnabledFormClass, and any other type keeps what the creator set.
            XMLRibbonTab tab = XMLCreator.CreateElement(XMLCommandType.RibbonTab) as XMLRibbonTab;
            if (commandType == XMLCommandType.RibbonTab)
            {
                tab.FormClassName = GetEnabledFormClass(string.Empty);
            }
            else if (commandType == XMLCommandType.ContextualTab)
            {
                tab.FormClassName = GetEnabledFormClass("UserDefineNameSpace.FormClassName");
            }
            // The new tab follows the ribbon's design mode. It is appended to the list regardless
            // of its Index and registered in the dictionary.
            tab.IsDesigning = IsDesigning;
            m_tabs.Add(tab);
            LoadFormClassDictionary(tab.FormClassName, tab);
            return tab;
        }

        /// <summary>
        /// 获取可用的窗口体类名
        /// </summary>
        /// <param name="formClass"></param>
        /// <returns></returns>
        private string GetEnabledFormClass(string formClass)
        {
            // The empty string is returned as is. Otherwise a counter is appended until the name
            // is not a key: if "A" and "A1" are keys, the loop tries "A1", then "A2", and returns
            // "A2".
            string strFormClass = formClass;
            if (!string.IsNullOrEmpty(formClass))
            {
                int index = 0;
                while (m_formClassDictionary.ContainsKey(strFormClass))
                {
                    index++;
                    strFormClass = formClass + index;
                }
            }
            return strFormClass;
        }

        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            // Removal is allowed only if every tab allows it, and the first refusal ends the loop.
            // With no tabs the result is true, and an exception logs and returns the value reached
            // so far.
            bool bCanRemove = true;
            try
            {
                for (int i = 0; i < m_tabs.Count; i++)
                {
                    XMLRibbonTab comment = m_tabs[i];
                    if (!comment.CanRemovePluginInfo(pluginInfo))
                    {
                        bCanRemove = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return bCanRemove;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbon ribbon = null;
            try
            {
                // The copy is rebuilt from FormClassDictionary rather than from the tab list, so
                // only registered tabs are copied, each re-registered under the same key. On an
                // exception the partly built ribbon is still returned.
                ribbon = new XMLRibbon();
                ribbon.IsDesigning = IsDesigning;
                ribbon.AddPluginInfos(this.PluginInfoList);
                foreach (string formClassName in this.FormClassDictionary.Keys)
                {
                    XMLRibbonTabCollection ribbonTabs = this.FormClassDictionary[formClassName];
                    for (int i = 0; i < ribbonTabs.Count; i++)
                    {
                        XMLRibbonTab ribbonTab = ribbonTabs[i].CopyTo(ribbon) as XMLRibbonTab;
                        ribbon.LoadFormClassDictionary(formClassName, ribbonTab);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return ribbon;
        }

        public bool Save()
        {
            bool retValue = true;
            try
            {
                // Each plugin info gets its own ribbon holding the tabs that SaveToPluginInfo
                // returns for it. That ribbon's dictionary is rebuilt and stored as the plugin's
                // RibbonDefine.
                for (int i = 0; i < this.PluginInfoList.Count; i++)
                {
                    PluginInfo pluginInfo = this.PluginInfoList[i];
                    XMLRibbon ribbon = SaveToPluginInfo(pluginInfo, null) as XMLRibbon;
                    ribbon.LoadFormClassDictionary();
                    pluginInfo.RibbonDefine = ribbon;
                }
            }
            catch (Exception e)
            {
                // The first failure stops the loop, so later plugin infos keep their previous
                // RibbonDefine and false is returned.
                retValue = false;
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbon ribbon = null;
            try
            {
                // Only the tab list is filled here, and Save builds the dictionary afterwards.
                // Tabs whose own SaveToPluginInfo returns null are left out.
                ribbon = new XMLRibbon(pluginInfo);
                for (int i = 0; i < m_tabs.Count; i++)
                {
                    XMLRibbonTab tab = m_tabs[i].SaveToPluginInfo(pluginInfo, ribbon) as XMLRibbonTab;
                    if (tab != null)
                    {
                        ribbon.Tabs.Add(tab);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return ribbon;
        }

        public override void AddSubItem(XMLCommandBase subItem)
        {
            XMLRibbonTab tab = subItem as XMLRibbonTab;
            try
            {
                //以Index顺序插入;要求原XML中按Index排序
                //由于不知道Item中有几个存在Index属性的,以存在的Item中最后一个为插入的
                int insertIndex = Tabs.Count;
                // Walks back from the end while the tab there has a larger Index. For Indexes 1,
                // 3, 5 and a new Index of 4, the 5 lowers insertIndex to 2, the 3 stops the walk,
                // and the tab goes in at position 2. A tab with an equal Index lands after the
                // existing one.
                for (int j = Tabs.Count - 1; j >= 0; j--)
                {
                    if (Tabs[j].Index <= tab.Index)
                    {//在获取XML配置文件时,没有Index的默认为0
                        break;
                    }
                    else
                    {
                        insertIndex--;
                    }
                }
                // insertIndex cannot fall below 0; when it equals Count the tab is appended.
                // Unlike CreateElement, this path does not register the tab in
                // FormClassDictionary.
                if (insertIndex < 0 || insertIndex == Tabs.Count)
                {
                    this.Tabs.Add(tab);
                }
                else
                {
                    this.Tabs.Insert(insertIndex, tab);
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
                XMLRibbonTab preTab = preItem as XMLRibbonTab;
                XMLRibbonTab insertTab = insertItem as XMLRibbonTab;

                if (insertTab != null)
                {
                    int index = 0;
                    // With no preTab, the tab goes to position 0 with Index 0. Otherwise it goes
                    // right after preTab with preTab's Index plus one. A preTab not in the list
                    // throws, which the catch logs, and nothing is inserted.
                    insertTab.Index = 0;
                    if (preTab != null)
                    {
                        if (!m_tabs.Contains(preTab))
                        {
                            throw new Exception("Error.");
                        }
                        index = m_tabs.IndexOf(preTab) + 1;
                        insertTab.Index = preTab.Index + 1;
                    }
                    m_tabs.Insert(index, insertTab);
                    // Later tabs are renumbered only when the next Index is not already larger.
                    // Example: preTab sits at position 1 with Index 2, so the new tab goes to
                    // position 2 with Index 3. If position 3 also had Index 3, positions 3 and 4
                    // become 4 and 5.
                    if (index + 1 < m_tabs.Count)
                    {
                        if (insertTab.Index >= m_tabs[index + 1].Index)
                        {//后面的TAB必须要重新编排
                            for (int j = index + 1; j < m_tabs.Count; j++)
                            {
                                m_tabs[j].Index = j - index + insertTab.Index;
                            }
                        }
                    }
                    this.LoadFormClassDictionary(insertTab.FormClassName, insertTab);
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
                base.ClearResources();
                for (int i = 0; i < m_tabs.Count; i++)
                {
                    m_tabs[i].ClearResources();
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement ribbon = null;
            try
            {
                // A null document yields null. Tabs are written in list order inside the tabs
                // element under the ribbon element, which are the element names Load looks up.
                if (document != null)
                {
                    ribbon = document.CreateElement(g_ControlRibbonName);
                    XmlElement tabs = document.CreateElement(g_NodeTabs);

                    for (int i = 0; i < m_tabs.Count; i++)
                    {
                        XmlElement tabNode = m_tabs[i].ToXML(document);
                        tabs.AppendChild(tabNode);
                    }
                    ribbon.AppendChild(tabs);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return ribbon;
        }
    }
}
