/*
 * Serves as the top of the customization tree and can load the work environment in two layouts. In
 * view mode, the application-wide sections go to the fixed area children of the base class.
 * Otherwise, one plugin node is added per plugin name and that plugin's sections are loaded into
 * it. Node lookup by XML element searches the children depth-first and stops at the first match.
 */
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System.Drawing.Design;

namespace SuperMap.Desktop
{
    internal class _CustomizeRootNode : _CollectionNode
    {
        #region 成员变量

        private string m_assemblyName;
        #endregion

        #region 属性

        internal string AssemblyName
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

        #endregion

        #region 构造函数
        internal _CustomizeRootNode(bool showUnvisibleNode)
            : base(showUnvisibleNode, CustomizeNodeType.RootNode, CustomizeResources.String_RootText)
        {
            // The grid shows this node through a RootProperty bound to it.
            this.PropertiesObject = new RootProperty(this);
        }
        #endregion

        #region 加载环境

        public void LoadWorkEnvironment(WorkEnvironment workEnvironment, UIPluginsViewType viewType)
        {
            // Resources held by this node and its children are released before reloading. Child
            // nodes are not removed here.
            this.DisposeSelfResources();
            // In view mode only the aggregated application sections of PluginInfos are loaded,
            // into the fixed area children.
            if (viewType == UIPluginsViewType.ViewType)
            {
                this.LoadWorkEnvironment(workEnvironment.PluginInfos.ApplicationRibbon,
                    workEnvironment.PluginInfos.ApplicationDockBars,
                    workEnvironment.PluginInfos.ApplicationContextMenus,
                    workEnvironment.PluginInfos.ApplicationStatusBars,
                    workEnvironment.PluginInfos.ApplicationStartMenu);
            }
            else
            {
                for (int i = 0; i < workEnvironment.PluginInfos.Count; i++)
                {
                    PluginInfo pluginInfo = workEnvironment.PluginInfos[i];
                    _PluginInfoNode pluginInfoNode;
                    // A plugin node is added only when no child with that name exists yet.
                    // Repeated loads and duplicate plugin names therefore reuse one node.
                    if (!IsContain(pluginInfo.Name))
                    {
                        pluginInfoNode = new _PluginInfoNode(pluginInfo, false);
                        this.Nodes.Add(pluginInfoNode);
                    }
                    // The node is fetched again by name, so a newly added node and an existing one
                    // both get this plugin's environment loaded.
                    _PluginInfoNode foundNode = this[pluginInfo.Name] as _PluginInfoNode;
                    foundNode.LoadWorkEnvironment(pluginInfo);
                }
            }
        }
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase result = null;
            // Children are asked in order, and the first non-null result ends the search. Null
            // comes back when no child finds the element.
            for (int i = 0; i < Nodes.Count; i++)
            {
                result = (Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        } 
        #endregion
    }
}
