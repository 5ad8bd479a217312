/*
 * Gives the status-bars node in the customize tree a one-entry right-click menu. The entry asks
 * UIPluginsTreeControl.CreateNode for a status bar under TargetNode and writes any exception's
 * stack trace to the application output.
 */
using SuperMap.Desktop.Properties;

using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class StatusBarsContextMenu : BaseContextMenu
    {
        ToolStripMenuItem m_newStatusBarItem;
        internal StatusBarsContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newStatusBarItem = new ToolStripMenuItem();
            m_newStatusBarItem.Text = CustomizeResources.String_Menu_CreateStausBar;
            m_newStatusBarItem.ImageKey = CustomizeNodeType.Statusbars.ToString();
            m_newStatusBarItem.Click += new System.EventHandler(this.m_newStatusBarItem_Click);
            // No copy, cut, paste or delete loaders are called here, so this class adds only the
            // one entry.
            this.Items.Add(m_newStatusBarItem);
        }

        private void m_newStatusBarItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.StatusBar);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
