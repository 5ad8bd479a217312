/*
 * Tree node for the contextual tabs that appear for one form class, holding that class's tab
 * collection and the whole XMLRibbon. Loading adds one _RibbonTabNode per keyed XML tab and has it
 * load its own children. CreateNode builds a tab with default values and registers it in both the
 * contextual collection and the ribbon's Tabs. RemoveItself undoes that registration through the
 * ribbon's FormClassDictionary before taking the node out of the tree.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 上下文选项卡节点
    /// </summary>
    internal class _RibbonContextualTabNode : _CustomizeNodeBase
    {
        #region 字段

        private XMLRibbon m_ribbon;
        private XMLRibbonTabCollection m_ribbonTabCollection;
        private string m_formClass;

        #endregion

        #region 属性

        /// <summary>
        /// 上下文选项卡下选项卡集合
        /// </summary>
        public XMLRibbonTabCollection Tabs
        {
            get
            {
                return m_ribbonTabCollection;
            }
        }

        /// <summary>
        /// 获取上下文选项卡名字
        /// </summary>
        internal string FormClass
        {
            get
            {
                return m_formClass;
            }
            set
            {
                m_formClass = value;
            }
        }

        /// <summary>
        /// 上下文选项卡节点索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                // The getter always returns 1000, whatever was set; the setter only passes the
                // value to the base property.
                return 1000;
            }
            set
            {
                base.NodeIndex = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 上下文选项卡节点构造函数
        /// </summary>
        /// <param name="formClass">窗体名称</param>
        /// <param name="ribbonTabCollection">选项卡集合</param>
        /// <param name="ribbon">选项卡所在ribbon</param>
        internal _RibbonContextualTabNode(string formClass, XMLRibbonTabCollection ribbonTabCollection, XMLRibbon ribbon)
            : base(CustomizeNodeType.RibbonContextualTab, formClass)
        {
            m_formClass = formClass;
            // Case-insensitive matches against five known form class names choose a localized
            // caption; any other class name is shown as it is.
            if (formClass.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
            {
                Text = Properties.CustomizeResources.String_FormClass_Map;
            }
            else if (formClass.Equals("SuperMap.Desktop.FormLayout", StringComparison.CurrentCultureIgnoreCase))
            {
                Text = Properties.CustomizeResources.String_FormClass_Layout;
            }
            else if (formClass.Equals("SuperMap.Desktop.FormScene", StringComparison.CurrentCultureIgnoreCase))
            {
                Text = Properties.CustomizeResources.String_FormClass_Scene;
            }
            else if (formClass.Equals("SuperMap.Desktop.FormSuperTabular", StringComparison.CurrentCultureIgnoreCase))
            {
                Text = Properties.CustomizeResources.String_FormClass_Tabular;
            }
            else if (formClass.Equals("SuperMap.Desktop._FormTransformation", StringComparison.CurrentCultureIgnoreCase))
            {
                Text = Properties.CustomizeResources.String_FormClass_Transformation;
            }
            else
            {
                Text = formClass;
            }
            m_ribbonTabCollection = ribbonTabCollection;
            m_ribbon = ribbon;
            // Menu and properties are attached after the fields are set, since both are built from
            // this node.
            ContextMenuStrip = new RibbonContextualTabContextMenu(this);
            PropertiesObject = new RibbonContextualTabProperty(this);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加载上下文选项卡对应的选项卡到节点中
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // The base load runs first, then the tabs are appended.
            base.LoadXMLRibbonElement();
            for (int i = 0; i < m_ribbonTabCollection.Count; i++)
            {
                XMLRibbonTab xmlRibbonTab = m_ribbonTabCollection[i];
                // Tabs that are null or have a null or empty key are skipped, since the node
                // lookup below goes by key.
                if (xmlRibbonTab != null && xmlRibbonTab.Key != null && !string.IsNullOrEmpty(xmlRibbonTab.Key))
                {
                    _RibbonTabNode ribbonTabNode;
                    // A node is created only when no child has this key yet, so a later tab with a
                    // repeated key creates nothing and only reloads the node made for the first
                    // one.
                    if (!IsContain(xmlRibbonTab.Key))
                    {
                        ribbonTabNode = new _RibbonTabNode(xmlRibbonTab);
                        this.AddNode(ribbonTabNode);
                    }
                    // The node is fetched by key in both cases, which assumes the indexer finds
                    // the child that AddNode just added.
                    ribbonTabNode = this[xmlRibbonTab.Key] as _RibbonTabNode;
                    ribbonTabNode.LoadXMLRibbonElement();
                }
            }
        }

        /// <summary>
        /// 根据XML节点获取对应的节点
        /// </summary>
        /// <param name="xmlBase">xml节点</param>
        /// <returns></returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Searches the children depth-first and returns the first match; this node itself is
            // never compared, and null comes back when no child matches.
            _CustomizeNodeBase resultNode = null;
            for (int i = 0; i < Nodes.Count; i++)
            {
                resultNode = (Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                if (resultNode != null)
                {
                    break;
                }
            }
            return resultNode;
        }

        /// <summary>
        /// 创建ribbonTab
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            // The commandType argument is not used; a ribbon tab is always created, with plugin
            // info, label, key and index taken from the default-value creator for this ribbon.
            RibbonCommandDefaultValueCreator creator = new RibbonCommandDefaultValueCreator(m_ribbon);
            PluginInfo creatupPluginInfo = creator.GetDefaultPluginInfo();
            XMLRibbonTab xmlRibbonTab = new XMLRibbonTab(creatupPluginInfo, m_ribbon);
            xmlRibbonTab.Label = creator.GetDefaultLabel("RibbonTab");
            xmlRibbonTab.Key = creator.GetDefaultKey("RibbonTab");
            xmlRibbonTab.Index = creator.GetDefaultIndex();
            // Binding the tab to this node's form class is what makes it a contextual tab for that
            // form.
            xmlRibbonTab.FormClassName = FormClass;

            // The tab goes into both collections, and RemoveItself later takes it out of the
            // ribbon's Tabs as well.
            m_ribbonTabCollection.Add(xmlRibbonTab);
            m_ribbon.Tabs.Add(xmlRibbonTab);

            _RibbonTabNode ribbonTabNode = new _RibbonTabNode(xmlRibbonTab);
            // The new node is not loaded, so it starts without children.
            AddNode(ribbonTabNode);

            return ribbonTabNode;
        }

        /// <summary>
        /// 移除上下文选项卡节点
        /// </summary>
        internal override void RemoveItself()
        {
            try
            {
                // The lookup uses the current FormClass, so after FormClass has been edited it
                // looks for the new name. When no entry is found, the XML is left as it is, but
                // the tree node is still removed below.
                if (m_ribbon.FormClassDictionary.ContainsKey(FormClass))
                {
                    // Each tab of this contextual set is taken out of the ribbon's main Tabs
                    // before the form-class entry is dropped.
                    foreach (XMLRibbonTab xmlRibbonTab in m_ribbonTabCollection)
                    {
                        m_ribbon.Tabs.Remove(xmlRibbonTab);
                    }
                    m_ribbon.FormClassDictionary.Remove(FormClass);
                }
                this.Remove();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 剪贴板类型校验
        /// </summary>
        /// <param name="sourceNode">剪贴板节点</param>
        /// <returns></returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool result = false;
            try
            {
                // Only ribbon tabs may be pasted here; a null source is logged and yields false.
                if (sourceNode.NodeType == CustomizeNodeType.RibbonTab)
                {
                    result = true;
                }
             }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            // Returns the whole ribbon, not an element specific to this form class.
            return m_ribbon;
        }


        #endregion
    }
}
