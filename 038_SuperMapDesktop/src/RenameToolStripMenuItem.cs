/*
 * Adds a context menu item that, when clicked, asks its owning analyst parameter object to rename
 * the currently selected tree node.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重命名
    /// </summary>
    internal class RenameToolStripMenuItem : ToolStripMenuItemBase
    {
        #region 构造函数
        public RenameToolStripMenuItem(_AnalystParameter owner)
            : base(owner, SuperMap.Desktop.Properties.NetworkAnalystResources.String_Rename)
        {
            m_type = ToolStripMenuItemType.Rename;
        }
        #endregion

        #region 基类事件

        /// <summary>
        /// 引发 Click 事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The rename is skipped when no owner is set, but the base Click handling still runs
            // first.
            if (m_owner != null)
            {
                m_owner.RenameSelectedTreeNode();
            }
        }

        #endregion
    }
}
