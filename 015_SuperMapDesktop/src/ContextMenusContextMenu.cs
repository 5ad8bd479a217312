/*
 * Right-click menu for a context-menu collection node. Its one entry adds a new context-menu
 * definition under the target node through UIPluginsTreeControl.CreateNode. Any failure is caught
 * and written to the application output as a stack trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class ContextMenusContextMenu : BaseContextMenu 
	{
		// 新建上下文菜单
		private System.Windows.Forms.ToolStripMenuItem m_newContextMenuItem;

		internal ContextMenusContextMenu(_CustomizeNodeBase targetNode)
			: base(targetNode)
		{
			m_newContextMenuItem = new ToolStripMenuItem();
			m_newContextMenuItem.Text = CustomizeResources.String_Menu_NewContextMenu;
			// Uses the image whose key is the ContextMenu node-type name.
			m_newContextMenuItem.ImageKey = CustomizeNodeType.ContextMenu.ToString();
			m_newContextMenuItem.Click += new EventHandler(m_newButtonItem_Click);
			this.Items.Add(m_newContextMenuItem);
		}

		private void m_newButtonItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ContextMenu);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
