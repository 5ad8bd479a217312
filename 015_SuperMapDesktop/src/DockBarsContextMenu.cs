/*
 * Builds the right-click menu for the dock bar layout node, with two items: add a dock bar or add
 * a dock bar group under the targeted node. Both click handlers call
 * UIPluginsTreeControl.CreateNode and differ only in the command type they pass. Failures go to
 * the application output. Unlike the group menu, this constructor does not call LoadDeleteItem.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 停靠栏布局右键菜单
    /// </summary>
    internal class DockBarsContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newDockBar;
        private ToolStripMenuItem m_newDockBarGroup;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        internal DockBarsContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newDockBar = new ToolStripMenuItem();
            m_newDockBar.Text = global::SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewDockBar;
            // Each image key is the node type name of what the item creates, so each entry uses
            // the same icon key as its new node.
            m_newDockBar.ImageKey = CustomizeNodeType.DockBar.ToString();
            m_newDockBar.Click += new EventHandler(m_newDockBar_Click);
            Items.Add(m_newDockBar);


            m_newDockBarGroup = new ToolStripMenuItem();
            m_newDockBarGroup.Text = global::SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewDockBarGroup;
            m_newDockBarGroup.ImageKey = CustomizeNodeType.DockGroup.ToString();
            m_newDockBarGroup.Click += new EventHandler(m_newDockBarGroup_Click);
            Items.Add(m_newDockBarGroup);

        }
        #endregion Constructor

        #region 事件函数
        private void m_newDockBarGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The node is created under TargetNode as a DockBarGroup. Exceptions are caught so
                // that a failed creation only logs its stack trace.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.DockBarGroup);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void m_newDockBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Follows the same path as the group handler, passing XMLCommandType.DockBar
                // instead.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.DockBar);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 
    }
}
