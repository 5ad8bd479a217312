/*
 * Builds the right-click menu for a dock bar group node in the customize tree. It offers one item
 * that adds a new dock bar under the targeted node, followed by the delete item from the base
 * menu.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 停靠栏组右键菜单
    /// </summary>
    internal class DockBarGroupContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newDockBar;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        internal DockBarGroupContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newDockBar = new ToolStripMenuItem();
            m_newDockBar.Text = global::SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewDockBar;
            // The image key is the name of the node type the item creates, so the menu item and
            // the new node use the same icon key.
            m_newDockBar.ImageKey = CustomizeNodeType.DockBar.ToString();
            m_newDockBar.Click += new EventHandler(m_newDockBar_Click);
            Items.Add(m_newDockBar);

            // Called after the new-bar item is added, so the delete entry comes last in the menu.
            LoadDeleteItem();
        }
        #endregion Constructor

        #region 事件函数

        private void m_newDockBar_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.DockBar);
            }
            catch (Exception ex)
            {
                // A failed creation writes its stack trace to the application output, so the
                // exception does not leave the click handler.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
