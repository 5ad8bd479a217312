/*
 * Tree node for one loaded plugin, captioned with the plugin's name. That plugin's ribbon, dock
 * bar, context menu, status bar and start menu definitions are loaded under it through the base
 * collection node.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// PluginInfo的节点
    /// </summary>
    internal class _PluginInfoNode : _CollectionNode
    {
        /// <summary>
        /// 保存pluginInfo的信息
        /// </summary>
        private PluginInfo m_pluginInfo;

        /// <summary>
        /// _PluginInfoNode，构造函数
        /// </summary>
        internal _PluginInfoNode(PluginInfo pluginInfo,bool showUnvisibleNode)
            : base(showUnvisibleNode, CustomizeNodeType.PluginInfo, pluginInfo.Name)
        {
            // The plugin is kept here, but LoadWorkEnvironment reads the plugin passed to it, not
            // this stored one.
            m_pluginInfo = pluginInfo;
        }

        /// <summary>
        /// 加载指定插件信息中的工作环境定义
        /// </summary>
        /// <param name="pluginInfo">PluginInfo</param>
        public void LoadWorkEnvironment(PluginInfo pluginInfo)
        {
            // All five definition groups are passed in one call; how each becomes child nodes is
            // left to the base class.
            this.LoadWorkEnvironment(pluginInfo.RibbonDefine,
                                       pluginInfo.DockBarDefines,
                                       pluginInfo.ContextMenuDefines,
                                       pluginInfo.StatusBarDefines,
                                       pluginInfo.StartMenuDefines);
        }
    }
}
