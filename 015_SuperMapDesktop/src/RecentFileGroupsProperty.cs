/*
 * Makes the start menu's recent-file group editable in a property grid. Visible reads and writes
 * IsRecentFileVisible on the wrapped node's XMLStartMenu directly, so an edit changes the menu
 * data at once, and Node hands back the tree node itself.
 */
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 开始菜单—最近文件列表分组属性
    /// </summary>
    class RecentFileGroupsProperty : IProperty
    {
        private _RecentFileGroupsNode m_recentFileGroupsNode;

        /// <summary>
        /// Browsable(false) keeps Node off the grid, which leaves Visible as the only row shown.
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                return m_recentFileGroupsNode;
            }
        }
        
        /// <summary>
        /// 开始菜单—最近文件列表分组属性
        /// <param name="recentFileGroupsNode">最近文件列表分组节</param>
        /// </summary>
        public RecentFileGroupsProperty(_RecentFileGroupsNode recentFileGroupsNode)
        {
            m_recentFileGroupsNode = recentFileGroupsNode;
        }

        [_CustomizeDescriptionAttribute("String_Description_Visible")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible")]
        public bool Visible
        {
            get
            {
                return m_recentFileGroupsNode.XMLStartMenu.IsRecentFileVisible;
            }
            set
            {
                m_recentFileGroupsNode.XMLStartMenu.IsRecentFileVisible = value;
            }
        }
    }
}
