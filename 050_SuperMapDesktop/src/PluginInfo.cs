/*
 * Holds one plugin's metadata, its runtime entry point (assembly, class, load order, enabled flag)
 * and its user interface definition. FromConfig parses a plugin configuration XML into an instance
 * and gathers the interface sections into a single uiDefinition string. ParseUI then turns that
 * string into ribbon, context menu, dock bar, status bar and start menu models and passes the
 * processes section to the process manager. ToConfig writes the configuration XML back from those
 * models. ReLoadDockBarInfo and GetCurrentDockBarConfigContent read the live dock bars of the main
 * form back into the models or into XML. Most failures are logged to the application output and
 * end in a null or empty result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using System.Xml;

namespace SuperMap.Desktop
{
    public class PluginInfo : IComparable, ICloneable
    {
        /// <summary>
        /// Attribute name used in two places: RemoveNameSpaceURL searches for it to cut a namespace
        /// declaration out of section text, and ToConfig writes it on the plugin element.
        /// </summary>
        private static string NAMESPACEKEY = "xmlns";
        /// <summary>
        /// Namespace URI of the root plugin element as read by FromConfig. The copy constructor
        /// carries it over, but Clone leaves it empty.
        /// </summary>
        private string m_namespaceURL;
        private string m_name;
        private string m_author;
        private string m_url;
        private string m_configLocation;
        private string m_assemblyName;
        private string m_className;
        private string m_description;
        /// <summary>
        /// Well-formed XML with a uiDefinition root element. ParseUI and ToConfig both load it with
        /// LoadXml, so malformed text makes them throw or fail.
        /// </summary>
        private string m_UIDefinition;
        /// <summary>
        /// Starts true for every instance, because no constructor or Clone sets it.
        /// </summary>
        private bool m_isCurrent = true;
        /// <summary>
        /// Sort key used by CompareTo. The default constructor sets it to -1 until a runtime
        /// element supplies a value.
        /// </summary>
        private int m_loadOrder;
        private bool m_enable;
        private bool m_hasRecentFile;
        /// <summary>
        /// Copied by the copy constructor and by Clone only when HasRecentFile is true; otherwise
        /// the copy keeps null.
        /// </summary>
        private string m_recentFile;
        private string m_helpLocalRoot;
        private string m_helpOnlineRoot;

        /// <summary>
        /// 插件的名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// 作者
        /// </summary>
        public string Author
        {
            get
            {
                return m_author;
            }
            set
            {
                m_author = value;
            }
        }

        /// <summary>
        /// 插件的URL
        /// </summary>
        public string URL
        {
            get
            {
                return m_url;
            }
            set
            {
                m_url = value;
            }
        }

        /// <summary>
        /// 配置文件的位置
        /// </summary>
        public string ConfigLocation
        {
            get
            {
                return m_configLocation;
            }
            set
            {
                m_configLocation = value;
            }
        }

        /// <summary>
        /// 运行的程序集名称
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return m_assemblyName;
            }
            set
            {
                m_assemblyName = value;
            }
        }

        /// <summary>
        /// 程序集类的名称
        /// </summary>
        public string ClassName
        {
            get
            {
                return m_className;
            }
            set
            {
                m_className = value;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// 界面描述
        /// </summary>
        public string UIDefinition
        {
            get
            {
                return m_UIDefinition;
            }
            set
            {
                m_UIDefinition = value;
            }
        }

        /// <summary>
        /// 插件载入顺序
        /// </summary>
        public int LoadOrder
        {
            get
            {
                return m_loadOrder;
            }
            set
            {
                m_loadOrder = value;
            }
        }

        /// <summary>
        /// 是否激活插件
        /// </summary>
        public bool Enable
        {
            get
            {
                return m_enable;
            }
            set
            {
                m_enable = value;
            }
        }

        /// <summary>
        /// Flag that decides whether RecentFile is copied along with the other fields.
        /// </summary>
        internal bool HasRecentFile
        {
            get
            {
                return this.m_hasRecentFile;
            }
            set
            {
                this.m_hasRecentFile = value;
            }
        }

        internal string RecentFile
        {
            get
            {
                return this.m_recentFile;
            }
            set
            {
                this.m_recentFile = value;
            }

        }

        /// <summary>
        /// Getter and setter over m_isCurrent. Neither the copy constructor nor Clone copies it.
        /// </summary>
        internal bool IsCurrent
        {
            get
            {
                return this.m_isCurrent;
            }
            set
            {
                m_isCurrent = value;
            }
        }

        /// <summary>
        /// 本地帮助系统
        /// </summary>
        public string HelpLocalRoot
        {
            get
            {
                return m_helpLocalRoot;
            }
            set
            {
                m_helpLocalRoot = value;
            }
        }

        /// <summary>
        /// 在线帮助系统
        /// </summary>
        public string HelpOnlineRoot
        {
            get
            {
                return m_helpOnlineRoot;
            }
            set
            {
                m_helpOnlineRoot = value;
            }
        }


        #region 所有插件的菜单等控件集合
        /// <summary>
        /// Interface models built by ParseUI. They stay null until ParseUI runs, which ToConfig
        /// checks for but the copy constructor does not.
        /// </summary>
        private XMLRibbon m_xmlRibbon;
        private XMLDockBars m_xmlDockBars;
        private XMLContextMenus m_xmlContextMenus;
        private XMLStatusBars m_xmlStatusBars;
        private XMLStartMenu m_startMenu;

        internal XMLRibbon RibbonDefine
        {
            get
            {
                return m_xmlRibbon;
            }
            set
            {
                m_xmlRibbon = value;
            }
        }

        internal XMLDockBars DockBarDefines
        {
            get
            {
                return m_xmlDockBars;
            }
            set
            {
                m_xmlDockBars = value;
            }
        }

        internal XMLContextMenus ContextMenuDefines
        {
            get
            {
                return m_xmlContextMenus;
            }
            set
            {
                m_xmlContextMenus = value;
            }
        }

        internal XMLStatusBars StatusBarDefines
        {
            get
            {
                return m_xmlStatusBars;
            }
            set
            {
                m_xmlStatusBars = value;
            }
        }

        internal XMLStartMenu StartMenuDefines
        {
            get
            {
                return m_startMenu;
            }
            set
            {
                m_startMenu = value;
            }
        }
        #endregion

        /// <summary>
        /// 初始化新添加的插件的信息
        /// </summary>
        public PluginInfo()
        {
            // Strings start empty rather than null, so IsValid's Length checks work on a fresh
            // object. RecentFile and both help roots stay null.
            m_name = string.Empty;
            m_author = string.Empty;
            m_url = string.Empty;
            m_configLocation = string.Empty;
            m_assemblyName = string.Empty;
            m_className = string.Empty;
            m_description = string.Empty;
            m_UIDefinition = string.Empty;
            m_hasRecentFile = false;
            m_namespaceURL = string.Empty;
            m_loadOrder = -1;
            //插件是否激活
            m_enable = true;
        }

        /// <summary>
        /// Copies the scalar properties but always resets Enable to true, whatever the source's
        /// value. Each interface model is replaced by the result of its CopyTo(null), cast back to
        /// its own type. The source must already have all five models, for example after ParseUI; a
        /// null model throws NullReferenceException here.
        /// </summary>
        public PluginInfo(PluginInfo pluginInfo)
        {
            this.Name = pluginInfo.Name;
            this.Author = pluginInfo.Author;
            this.URL = pluginInfo.URL;
            this.ConfigLocation = pluginInfo.ConfigLocation;
            this.AssemblyName = pluginInfo.AssemblyName;
            this.ClassName = pluginInfo.ClassName;
            this.Description = pluginInfo.Description;
            this.UIDefinition = pluginInfo.UIDefinition;
            this.LoadOrder = pluginInfo.LoadOrder;
            this.HasRecentFile = pluginInfo.HasRecentFile;
            if (this.HasRecentFile == true)
            {
                this.RecentFile = pluginInfo.RecentFile;
            }
            m_namespaceURL = pluginInfo.m_namespaceURL;

            //插件是否激活
            m_enable = true;

            m_xmlRibbon = (pluginInfo.RibbonDefine.CopyTo(null)) as XMLRibbon;
            m_startMenu = (pluginInfo.StartMenuDefines.CopyTo(null)) as XMLStartMenu;
            m_xmlStatusBars = (pluginInfo.StatusBarDefines.CopyTo(null)) as XMLStatusBars;
            m_xmlContextMenus = (pluginInfo.ContextMenuDefines.CopyTo(null)) as XMLContextMenus;
            m_xmlDockBars = (pluginInfo.DockBarDefines.CopyTo(null)) as XMLDockBars;
        }

        /// <summary>
        /// 表示是否符合运行的要求
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            bool valid = false;
            // Both the assembly and class names must be non-empty. For example, assemblyName
            // "A.dll" with className "" gives false. A null set through a property makes Length
            // throw.
            if (m_assemblyName.Length > 0 && m_className.Length > 0)
            {
                valid = true;
            }
            return valid;
        }

        #region 实现IComparable接口的CompareTo方法，为ArrayList.Sort方法做准备，按照LoadOrder值正序排列它们
        /// <summary>
        /// Returns this.LoadOrder minus the other's LoadOrder, so sorting is ascending. For
        /// example, 3 against 5 gives -2, which puts this plugin first. A null or non-PluginInfo
        /// argument leaves p null; the resulting exception is logged and 0 is returned, so such
        /// items sort as equal.
        /// </summary>
        int IComparable.CompareTo(object pluginInfo)
        {
            int retV = 0;
            try
            {
                PluginInfo p = pluginInfo as PluginInfo;

                retV = this.LoadOrder - p.LoadOrder;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retV;
        }
        #endregion

        /// <summary>
        /// 根据XML载入插件信息对象
        /// </summary>
        /// <param name="configContent">插件配置文件的XML文本</param>
        /// <returns></returns>
        public static PluginInfo FromConfig(string configContent)
        {
            // Returns null both when parsing throws and when the parsed plugin fails IsValid, so
            // callers can't tell the two cases apart.
            PluginInfo pluginInfo = null;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities in the configuration text are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.InnerXml = configContent;

                // The root must be named plugin. The name, author, description and url attributes
                // are required; a missing one gives a null attribute, and the exception makes the
                // method return null.
                XmlNode node = xmlDoc["plugin"];
                pluginInfo = new PluginInfo();

                pluginInfo.m_name = node.Attributes["name"].Value;
                pluginInfo.m_author = node.Attributes["author"].Value;
                pluginInfo.m_description = node.Attributes["description"].Value;
                pluginInfo.URL = node.Attributes["url"].Value;
                // Saved so that ToConfig can write the namespace back on the plugin element.
                pluginInfo.m_namespaceURL = node.NamespaceURI;

                // The help roots are optional and stay null when absent.
                XmlAttribute xmlAttribute = node.Attributes["helpLocalRoot"];
                if (xmlAttribute != null)
                {
                    pluginInfo.HelpLocalRoot = xmlAttribute.Value;
                }
                xmlAttribute = node.Attributes["helpOnlineRoot"];
                if (xmlAttribute != null)
                {
                    pluginInfo.HelpOnlineRoot = xmlAttribute.Value;
                }

                // One slot per interface section. If a section element appears more than once, the
                // last one overwrites the earlier ones.
                string dockBarInfo = string.Empty;
                string toolBoxInfo = string.Empty;
                string startMenu = string.Empty;
                string statusBarInfo = string.Empty;
                string contextMenuInfo = string.Empty;
                string processInfo = string.Empty;

                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    // The cast filters out comments, text and other non-element children.
                    XmlElement xmlElement = node.ChildNodes[i] as XmlElement;

                    if (xmlElement != null)
                    {
                        // Section names are matched case-insensitively, except processes below,
                        // which uses ordinal, case-sensitive Equals.
                        if (xmlElement.Name.Equals("runtime", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            // The runtime element needs loadOrder, assemblyName and className. A
                            // non-numeric loadOrder makes int.Parse throw, so the method returns
                            // null. Without a runtime element, the assembly and class names stay
                            // empty and IsValid rejects the plugin.
                            pluginInfo.m_loadOrder = int.Parse(xmlElement.Attributes["loadOrder"].Value);
                            pluginInfo.m_assemblyName = xmlElement.Attributes["assemblyName"].Value;
                            pluginInfo.m_className = xmlElement.Attributes["className"].Value;
                            // The enabled attribute is optional. When it is missing, the null
                            // access is swallowed here and the plugin stays enabled. Only the
                            // value "false", in any letter case, disables it.
                            try
                            {
                                if (xmlElement.Attributes["enabled"].Value.ToString().Equals("false", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    pluginInfo.m_enable = false;
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (xmlElement.Name.Equals("dockbar", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            // OuterXml of an element in a namespace carries an xmlns declaration,
                            // which RemoveNameSpaceURL cuts out before the text is stored. The
                            // element keeps its original spelling of the name.
                            dockBarInfo = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                        else if (xmlElement.Name.Equals("toolbox", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            toolBoxInfo = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                        else if (xmlElement.Name.Equals("startMenu", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            startMenu = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                        else if (xmlElement.Name.Equals("statusbars", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            statusBarInfo = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                        else if (xmlElement.Name.Equals("contextMenus", StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            contextMenuInfo = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                        else if (xmlElement.Name.Equals("processes"))
                        {
                            processInfo = RemoveNameSpaceURL(xmlElement.OuterXml, xmlElement.NamespaceURI);
                        }
                    }
                }

                // Missing sections become empty elements, so the uiDefinition always has toolbox,
                // dockbar, startMenu, statusbars, contextMenus and processes children in that
                // order.
                if (toolBoxInfo == null || toolBoxInfo.Equals(string.Empty))
                {
                    toolBoxInfo = "<toolbox />";
                }

                if (dockBarInfo == null || dockBarInfo.Equals(string.Empty))
                {
                    dockBarInfo = "<dockbar />";
                }

                if (startMenu == null || startMenu.Equals(string.Empty))
                {
                    startMenu = "<startMenu />";
                }

                if (statusBarInfo == null || statusBarInfo.Equals(string.Empty))
                {
                    statusBarInfo = "<statusbars />";
                }

                if (contextMenuInfo == null || contextMenuInfo.Equals(string.Empty))
                {
                    contextMenuInfo = "<contextMenus />";
                }
                if (processInfo == null || processInfo.Equals(string.Empty))
                {
                    processInfo = "<processes />";
                }

                // For a file with only a runtime element, the result is "<uiDefinition>", then one
                // line each for "<toolbox />" through "<processes />", then "</uiDefinition>",
                // each followed by Environment.NewLine.
                pluginInfo.UIDefinition = "<uiDefinition>" + Environment.NewLine
                    + toolBoxInfo + Environment.NewLine
                    + dockBarInfo + Environment.NewLine
                    + startMenu + Environment.NewLine
                    + statusBarInfo + Environment.NewLine
                    + contextMenuInfo + Environment.NewLine
                    + processInfo + Environment.NewLine
                    + "</uiDefinition>" + Environment.NewLine;

                // Applied after parsing so that a well-formed file without assembly and class
                // names is still rejected.
                if (pluginInfo.IsValid() == false)
                {
                    pluginInfo = null;
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the output, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                pluginInfo = null;
            }

            return pluginInfo;
        }

        /// <summary>
        /// Removes the first namespace declaration from section text. Head is the text before the
        /// first "xmlns". Tail starts one character past the end of the URI, which skips its
        /// closing quote. For example, with URI "urn:a", the text &lt;dockbar
        /// xmlns="urn:a"&gt;&lt;bar/&gt;&lt;/dockbar&gt; becomes &lt;dockbar
        /// &gt;&lt;bar/&gt;&lt;/dockbar&gt;. Only the first declaration is removed. An empty URI
        /// returns the text unchanged. If "xmlns" is absent, Substring(0, -1) throws, and the
        /// original text is logged and returned.
        /// </summary>
        private static string RemoveNameSpaceURL(string preString, string nameSpaceURL)
        {
            string retString = preString;
            try
            {
                //由于标准的XmlDocument生成XML文档后会自动为根节点、node以及所有的子节点添加xmlns属性，
                //导致后面使用Strstr函数解析时出现问题，这里需要重新构造XML文档内容，使得后面使用Strstr的时候不会出现问题
                if (nameSpaceURL != string.Empty)
                {
                    int index = preString.IndexOf(PluginInfo.NAMESPACEKEY);
                    string head = preString.Substring(0, index);
                    index = preString.IndexOf(nameSpaceURL) + nameSpaceURL.Length + 1;
                    string tail = preString.Substring(index);
                    retString = head + tail;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retString;
        }

        /// <summary>
        /// Writes the current state of this plugin's live dock bars back into their XMLDockBar
        /// models. A bar belongs to this plugin when its model's PluginInfoList contains this
        /// instance. Bars taken out of a group are moved under the application-wide dock bar
        /// collection of the active work environment, not this plugin's own m_xmlDockBars. Any
        /// exception stops the loop, so the remaining bars are not synced.
        /// </summary>
        internal void ReLoadDockBarInfo()
        {
            try
            {
                XMLDockBars xmlDockBars = Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment.PluginInfos.ApplicationDockBars;
                //遍历当前系统中所有的窗体，将当前激活插件中DockBar对应的元素记录下来
                for (int i = 0; i < Application.ActiveApplication.MainForm.DockBarManager.Count; i++)
                {
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[i];
                    IChangeItemByXml dockBarElement = dockBar as IChangeItemByXml;
                    if (dockBarElement != null && dockBarElement.XMLElements.PluginInfoList.Contains(this))
                    {
                        // If the element is not an XMLDockBar, the cast gives null and the next
                        // line throws into the catch below.
                        XMLDockBar xmlDockBar = dockBarElement.XMLElements as XMLDockBar;
                        xmlDockBar.Label = dockBar.Text;
                        xmlDockBar.Visible = dockBar.Visible;
                        xmlDockBar.FloatingLocation = dockBar.FloatingLocation;
                        xmlDockBar.ControlClass = dockBar.ControlName;
                        xmlDockBar.AssemblyName = dockBar.AssemblyName;
                        xmlDockBar.HelpURL = dockBar.HelpURL;
                        UIPanel uiPanel = dockBar as UIPanel;
                        if (uiPanel != null)
                        {
                            if (uiPanel.ParentGroup == null)
                            {
                                // Only a model that still sits under a group is moved. It is
                                // detached, re-parented and then added, so it never has two
                                // parents.
                                if ((xmlDockBar.Parent != null) && (xmlDockBar.Parent is XMLDockBarGroup))
                                {
                                    xmlDockBar.Remove();
                                    xmlDockBar.ChangeParent(xmlDockBars);
                                    xmlDockBars.AddSubItem(xmlDockBar);
                                }
                            }
                            else
                            {
                                UIPanelGroup uiPanelGroup = uiPanel.ParentGroup;
                                IChangeItemByXml uiPanelGroupItem = uiPanel.ParentGroup as IChangeItemByXml;
                                XMLDockBarGroup xmlDockBarGroup = null;
                                // A group with no model of its own gets a new XMLDockBarGroup
                                // keyed by the group's Id, the same key format GetGroupNode uses
                                // for barGroup ids.
                                if (uiPanelGroupItem == null)
                                {
                                    xmlDockBarGroup = xmlDockBars.CreateElement(XMLCommandType.DockBarGroup) as XMLDockBarGroup;
                                    xmlDockBarGroup.Key = uiPanelGroup.Id.ToString();
                                }
                                else
                                {
                                    xmlDockBarGroup = uiPanelGroupItem.XMLElements as XMLDockBarGroup;
                                }

                                // Re-parenting happens only when the bar is not already under this
                                // group model, so bars already in place keep their position.
                                if (xmlDockBar.Parent != xmlDockBarGroup)
                                {
                                    xmlDockBar.Remove();
                                    xmlDockBar.ChangeParent(xmlDockBarGroup);
                                    xmlDockBarGroup.AddSubItem(xmlDockBar);
                                }

                                xmlDockBarGroup.Style = uiPanelGroup.GroupStyle;

                                // Every state other than Docked is stored as Floating.
                                if (uiPanelGroup.DockState == PanelDockState.Docked)
                                {
                                    xmlDockBarGroup.DockState = UIPanelDockState.Docked;
                                }
                                else
                                {
                                    xmlDockBarGroup.DockState = UIPanelDockState.Floating;
                                }

                                // A dock style outside these five values leaves the model's
                                // existing DockStyle unchanged.
                                if (uiPanelGroup.DockStyle == PanelDockStyle.Bottom)
                                {
                                    xmlDockBarGroup.DockStyle = DockStyle.Bottom;
                                }
                                else if (uiPanelGroup.DockStyle == PanelDockStyle.Fill)
                                {
                                    xmlDockBarGroup.DockStyle = DockStyle.Fill;
                                }
                                else if (uiPanelGroup.DockStyle == PanelDockStyle.Left)
                                {
                                    xmlDockBarGroup.DockStyle = DockStyle.Left;
                                }
                                else if (uiPanelGroup.DockStyle == PanelDockStyle.Right)
                                {
                                    xmlDockBarGroup.DockStyle = DockStyle.Right;
                                }
                                else if (uiPanelGroup.DockStyle == PanelDockStyle.Top)
                                {
                                    xmlDockBarGroup.DockStyle = DockStyle.Top;
                                }

                                xmlDockBarGroup.Visible = uiPanelGroup.Visible;
                                xmlDockBarGroup.AutoHide = uiPanelGroup.AutoHide;
                                xmlDockBarGroup.FloatingLocation = uiPanelGroup.FloatingLocation;
                                // A non-positive width or height falls back to 200. For example,
                                // bounds of 0 by 350 give a size of 200 by 350.
                                xmlDockBarGroup.Size = new System.Drawing.Size(uiPanelGroup.Bounds.Width > 0 ? uiPanelGroup.Bounds.Width : 200, uiPanelGroup.Bounds.Height > 0 ? uiPanelGroup.Bounds.Height : 200);
                            }

                            //最后设置控件自身的一些属性
                            if (uiPanel.DockState == PanelDockState.Docked)
                            {
                                xmlDockBar.DockState = UIPanelDockState.Docked;
                            }
                            else
                            {
                                xmlDockBar.DockState = UIPanelDockState.Floating;
                            }
                            
                            if (uiPanel.DockStyle == PanelDockStyle.Bottom)
                            {
                                xmlDockBar.DockStyle = DockStyle.Bottom;
                            }
                            else if (uiPanel.DockStyle == PanelDockStyle.Fill)
                            {
                                xmlDockBar.DockStyle = DockStyle.Fill;
                            }
                            else if (uiPanel.DockStyle == PanelDockStyle.Left)
                            {
                                xmlDockBar.DockStyle = DockStyle.Left;
                            }
                            else if (uiPanel.DockStyle == PanelDockStyle.Right)
                            {
                                xmlDockBar.DockStyle = DockStyle.Right;
                            }
                            else if (uiPanel.DockStyle == PanelDockStyle.Top)
                            {
                                xmlDockBar.DockStyle = DockStyle.Top;
                            }
                            xmlDockBar.Size = new System.Drawing.Size(uiPanel.Bounds.Width > 0 ? uiPanel.Bounds.Width : 200, uiPanel.Bounds.Height > 0 ? uiPanel.Bounds.Height : 200);
                            xmlDockBar.AutoHide = uiPanel.AutoHide;
                            if (uiPanel.ParentGroup != null)
                            {
                                // The index is the panel's position in its parent group's Panels
                                // collection. An ungrouped panel keeps its previous Index.
                                xmlDockBar.Index = uiPanel.ParentGroup.Panels.IndexOf(uiPanel);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据插件对象获取配置文件内容
        /// </summary>
        /// <param name="pluginInfo">插件信息对象</param>
        /// <returns>插件配置文件XML内容</returns>
        public static string ToConfig(PluginInfo pluginInfo)
        {
            string configContent = string.Empty;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                XmlElement pluginNode = xmlDoc.CreateElement("plugin");
                // The xmlns attribute set here is replaced by the SetAttribute call below that
                // uses the same name, so the later value is the one written.
                pluginNode.SetAttribute(PluginInfo.NAMESPACEKEY, pluginInfo.m_namespaceURL);
                pluginNode.SetAttribute("name", pluginInfo.Name);
                pluginNode.SetAttribute("author", pluginInfo.Author);
                pluginNode.SetAttribute("url", pluginInfo.URL);
                pluginNode.SetAttribute("description", pluginInfo.Description);
                pluginNode.SetAttribute("xmlns", _XMLTag.g_ValueXMLNamespace);
                pluginNode.SetAttribute("helpLocalRoot", pluginInfo.HelpLocalRoot);
                pluginNode.SetAttribute("helpOnlineRoot", pluginInfo.HelpOnlineRoot);
                XmlElement runTimeNode = xmlDoc.CreateElement("runtime");
                runTimeNode.SetAttribute("assemblyName", pluginInfo.AssemblyName);
                runTimeNode.SetAttribute("className", pluginInfo.ClassName);
                runTimeNode.SetAttribute("loadOrder", pluginInfo.LoadOrder.ToString());
                // Written as bool.ToString(), that is "True" or "False". FromConfig compares
                // case-insensitively, so a disabled plugin reads back as disabled.
                runTimeNode.SetAttribute("enabled", pluginInfo.Enable.ToString());
                pluginNode.AppendChild(runTimeNode);

                // The toolbox element is always written, wrapping the ribbon XML when a ribbon
                // model exists. The other model sections are written only when their model is not
                // null.
                XmlElement toolBox = xmlDoc.CreateElement("toolbox");
                if (pluginInfo.RibbonDefine != null)
                {
                    XmlElement toolBoxElement = pluginInfo.RibbonDefine.ToXML(xmlDoc);
                    toolBox.AppendChild(toolBoxElement);
                }
                pluginNode.AppendChild(toolBox);

                if (pluginInfo.StartMenuDefines != null)
                {
                    XmlElement startMenu = pluginInfo.StartMenuDefines.ToXML(xmlDoc);
                    pluginNode.AppendChild(startMenu);
                }
                if (pluginInfo.DockBarDefines != null)
                {
                    XmlElement dockBar = pluginInfo.DockBarDefines.ToXML(xmlDoc);
                    pluginNode.AppendChild(dockBar);
                }
                if (pluginInfo.StatusBarDefines != null)
                {
                    XmlElement statusBar = pluginInfo.StatusBarDefines.ToXML(xmlDoc);
                    pluginNode.AppendChild(statusBar);
                }
                if (pluginInfo.ContextMenuDefines != null)
                {
                    XmlElement contextMenu = pluginInfo.ContextMenuDefines.ToXML(xmlDoc);
                    pluginNode.AppendChild(contextMenu);
                }

                // The processes section has no model, so its content is read back from
                // UIDefinition. ChildNodes[0] is taken as the uiDefinition root.
                string processInfo = null;
                XmlDocument uiDocument = new XmlDocument();
                uiDocument.XmlResolver = null;
                uiDocument.LoadXml(pluginInfo.UIDefinition);
                foreach (XmlElement element in uiDocument.ChildNodes[0].ChildNodes)
                {
                    // Matched by exact, case-sensitive local name. Only the first processes
                    // element is used.
                    if (element.LocalName.Equals("processes"))
                    {
                        processInfo = element.InnerXml;
                        break;
                    }
                }
                // An empty or missing processes section writes no processes element.
                if (!string.IsNullOrEmpty(processInfo))
                {
                    XmlElement processes = xmlDoc.CreateElement("processes");
                    processes.InnerXml = processInfo;
                    pluginNode.AppendChild(processes);
                }
                xmlDoc.AppendChild(pluginNode);

                configContent = xmlDoc.OuterXml;
            }
            catch (System.Exception ex)
            {
                configContent = string.Empty;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return configContent;
        }

        /// <summary>
        /// 获取当前的系统停靠栏内容
        /// </summary>
        /// <returns></returns>
        internal string GetCurrentDockBarConfigContent()
        {
            string retStr = null;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement dockBar = xmlDocument.CreateElement("dockbar");
                xmlDocument.AppendChild(dockBar);

                for (int i = 0; i < Application.ActiveApplication.MainForm.DockBarManager.Count; i++)
                {
                    IDockBar tempDockBar = Application.ActiveApplication.MainForm.DockBarManager[i];

                    if (tempDockBar.PluginInfo.Equals(this))
                    {
                        XmlElement bar = xmlDocument.CreateElement("bar");
                        bar.SetAttribute("label", tempDockBar.Text);

                        if (tempDockBar is UIPanel)
                        {
                            UIPanel tempPanel = tempDockBar as UIPanel;
                            if (tempPanel.ParentGroup == null)
                            {
                                // An ungrouped bar takes its dock site from GetDockStyleString,
                                // which gives lowercase names. A grouped bar writes the panel's
                                // own dock style enum name.
                                bar.SetAttribute("dockstate", tempDockBar.DockState.ToString());
                                bar.SetAttribute("docksite", GetDockStyleString(tempDockBar.DockStyle));
                            }
                            else
                            {
                                bar.SetAttribute("dockstate", tempPanel.DockState.ToString());
                                bar.SetAttribute("docksite", tempPanel.DockStyle.ToString());
                            }
                            // Boolean values are lowercased, so they read "true" or "false".
                            bar.SetAttribute("visible", tempDockBar.Visible.ToString().ToLower());
                            bar.SetAttribute("floatingLocation", string.Format("{0},{1}", tempPanel.FloatingLocation.X, tempPanel.FloatingLocation.Y));
                            // Non-positive sizes fall back to 200, as in ReLoadDockBarInfo.
                            int width = tempPanel.Bounds.Width > 0 ? tempPanel.Bounds.Width : 200;
                            int height = tempPanel.Bounds.Height > 0 ? tempPanel.Bounds.Height : 200;
                            bar.SetAttribute("size", string.Format("{0},{1}", width, height));
                            bar.SetAttribute("control", tempDockBar.ControlName);
                            bar.SetAttribute("assemblyName", tempDockBar.AssemblyName);
                            string autoHide = tempPanel.AutoHide.ToString().ToLower();
                            bar.SetAttribute("autoHide", autoHide);
                            bar.SetAttribute("helpURL", tempDockBar.HelpURL);

                            if (tempPanel.ParentGroup == null)
                            {
                                dockBar.AppendChild(bar);
                            }
                            else
                            {
                                // If no group element can be produced, the bar is left out of the
                                // document.
                                XmlElement barElement = GetGroupNode(tempPanel.ParentGroup, dockBar, tempDockBar.AutoHide);
                                if (barElement != null)
                                {
                                    bar.SetAttribute("index", tempPanel.ParentGroup.Panels.IndexOf(tempPanel).ToString());
                                    barElement.AppendChild(bar);
                                }
                            }
                        }
                    }
                }
                // For an XmlDocument, InnerXml is the markup of its single dockbar root.
                retStr = xmlDocument.InnerXml;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retStr;
        }

        /// <summary>
        /// Returns the barGroup element for a panel group, creating it on first request. The lookup
        /// searches the whole document by the id attribute, so all panels of one group share a
        /// single element. Nested groups recurse: the parent group's element is found or created
        /// first, and the child is appended to it with its index. Top-level groups go under
        /// toolboxNode. Returns null if an exception is logged.
        /// </summary>
        private XmlElement GetGroupNode(UIPanelGroup dg, XmlNode toolboxNode, bool preAutoHide)
        {
            XmlElement retElement = null;
            try
            {
                XmlNodeList childNodeList = toolboxNode.OwnerDocument.GetElementsByTagName("barGroup");

                foreach (XmlNode node in childNodeList)
                {

                    if (dg.Id.ToString() == node.Attributes["id"].Value)
                    {
                        retElement = node as XmlElement;
                        break;
                    }
                }

                if (retElement == null)
                {
                    XmlElement barGroup = toolboxNode.OwnerDocument.CreateElement("barGroup");
                    barGroup.SetAttribute("id", dg.Id.ToString());
                    // Horizontal and vertical tiles map to their names; any other group style is
                    // written as tab.
                    if (dg.GroupStyle == PanelGroupStyle.HorizontalTiles)
                    {
                        barGroup.SetAttribute("groupStyle", "horizontal");
                    }
                    else if (dg.GroupStyle == PanelGroupStyle.VerticalTiles)
                    {
                        barGroup.SetAttribute("groupStyle", "vertical");
                    }
                    else
                    {
                        barGroup.SetAttribute("groupStyle", "tab");
                    }

                    //如果是改变了DockState的,dg.ParentGroup这个属性的值不是null
                    if (dg is IDockBarGroup && dg.ParentGroup == null)
                    {
                        barGroup.SetAttribute("dockstate", (dg as IDockBarGroup).DockedState.ToString());
                    }
                    else
                    {
                        barGroup.SetAttribute("dockstate", dg.DockState.ToString());
                    }
                    barGroup.SetAttribute("visible", (!dg.Closed).ToString().ToLower());
                    barGroup.SetAttribute("docksite", dg.DockStyle.ToString());
                    barGroup.SetAttribute("floatingLocation", string.Format("{0},{1}", dg.FloatingLocation.X, dg.FloatingLocation.Y));
                    // Unlike the bar sizes, group bounds are written as they are, with no 200
                    // fallback.
                    barGroup.SetAttribute("size", string.Format("{0},{1}", dg.Bounds.Width, dg.Bounds.Height));

                    if (dg.ParentGroup != null)
                    {
                        XmlElement uiPanelGroupElement = GetGroupNode(dg.ParentGroup, toolboxNode, preAutoHide);
                        if (uiPanelGroupElement != null)
                        {
                            barGroup.SetAttribute("index", dg.ParentGroup.Panels.IndexOf(dg).ToString());
                            uiPanelGroupElement.AppendChild(barGroup);
                        }
                    }
                    else
                    {
                        toolboxNode.AppendChild(barGroup);
                    }
                    retElement = barGroup;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retElement;
        }

        /// <summary>
        /// Maps the four edges to lowercase names. Fill, None and any other value become
        /// "document".
        /// </summary>
        private string GetDockStyleString(DockStyle style)
        {
            string resultString;
            switch (style)
            {
                case DockStyle.Top:
                    resultString = "top";
                    break;
                case DockStyle.Bottom:
                    resultString = "bottom";
                    break;
                case DockStyle.Left:
                    resultString = "left";
                    break;
                case DockStyle.Right:
                    resultString = "right";
                    break;
                default:
                    resultString = "document";
                    break;
            }
            return resultString;
        }

        /// <summary>
        /// Starts from the default constructor, so Enable is true, the namespace URI is empty and
        /// all interface models are null until ParseUI is called on the clone.
        /// </summary>
        public Object Clone()
        {
            PluginInfo pluginInfo = new PluginInfo();
            pluginInfo.Name = this.Name;
            pluginInfo.Author = this.Author;
            pluginInfo.URL = this.URL;
            pluginInfo.ConfigLocation = this.ConfigLocation;
            pluginInfo.AssemblyName = this.AssemblyName;
            pluginInfo.ClassName = this.ClassName;
            pluginInfo.Description = this.Description;
            pluginInfo.UIDefinition = this.UIDefinition;
            pluginInfo.LoadOrder = this.LoadOrder;
            pluginInfo.HasRecentFile = this.HasRecentFile;
            if (this.HasRecentFile == true)
            {
                pluginInfo.RecentFile = this.RecentFile;
            }
            return pluginInfo;
        }

        /// <summary>
        /// LoadXml throws on malformed UIDefinition, and nothing here catches it, so the exception
        /// reaches the caller. Each call replaces all five models with new instances bound to this
        /// plugin. The method returns true whenever it does not throw.
        /// </summary>
        internal bool ParseUI()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(UIDefinition);
            m_xmlRibbon = new XMLRibbon(this);
            m_xmlRibbon.Load(xmlDocument);
            m_xmlRibbon.LoadFormClassDictionary();

            m_xmlContextMenus = new XMLContextMenus(this);
            m_xmlContextMenus.Load(xmlDocument);

            m_xmlDockBars = new XMLDockBars(this);
            m_xmlDockBars.Load(xmlDocument);

            m_xmlStatusBars = new XMLStatusBars(this);
            m_xmlStatusBars.Load(xmlDocument);

            m_startMenu = new XMLStartMenu(this);
            m_startMenu.Load(xmlDocument);

            // The processes section goes to the application's process manager, where the workflow
            // commands find the nodes they place.
            Application.ActiveApplication.ProcessManager.LoadProcesses(this);

            return true;
        }

        /// <summary>
        /// 获取插件的名称
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the name, which is empty for a new instance and null if Name was set to
            // null.
            return Name;
        }
    }
}
