/*
 * Context-menu item that, when clicked, runs the base click handling and then asks its owner to
 * move the selected tree node up.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单项上移
    /// </summary>
    internal class MoveUpToolStripMenuItem : ToolStripMenuItemBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="owner"></param>
        public MoveUpToolStripMenuItem(_AnalystParameter owner)
            : base(owner, SuperMap.Desktop.Properties.NetworkAnalystResources.String_MoveUp)
        {
            // Sets the tag exposed through the base class's Type property.
            m_type = ToolStripMenuItemType.MoveUp;
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_owner.MoveUpSelectedTreeNode();
        }
    }
}
