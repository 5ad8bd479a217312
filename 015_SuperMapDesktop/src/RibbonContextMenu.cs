/*
 * Context menu for the ribbon node that adds commands for creating a new ribbon tab or a new
 * contextual tab under the target node. Each command asks UIPluginsTreeControl.CreateNode for the
 * matching XML command type. Failures are written to the application's output as warnings instead
 * of leaving the click handler.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class RibbonContextMenu:BaseContextMenu
	{
		ToolStripMenuItem m_newTabItem;
		ToolStripMenuItem m_newContextualTab;

		internal RibbonContextMenu(_CustomizeNodeBase targetNode)
			: base(targetNode)
		{
			m_newTabItem = new ToolStripMenuItem();
			m_newTabItem.Text = CustomizeResources.String_Menu_NewTab;
			// ImageKey is the node type's enum name, so the icon is looked up under that name in
			// the menu's image list.
			m_newTabItem.ImageKey = CustomizeNodeType.RibbonTab.ToString();
			m_newTabItem.Click += NewTabItem_Click;

			m_newContextualTab = new ToolStripMenuItem();
			m_newContextualTab.Text = CustomizeResources.String_Menu_NewTabGroup;
			m_newContextualTab.ImageKey = CustomizeNodeType.RibbonContextualTab.ToString();
			m_newContextualTab.Click += m_newContextualTab_Click;
			this.Items.Add(m_newTabItem);
			this.Items.Add(m_newContextualTab);
		}

		void m_newContextualTab_Click(object sender, EventArgs e)
		{
			// Exceptions are caught here so a failed creation is only logged as a warning with its
			// stack trace.
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ContextualTab);
			}
			catch (Exception exception)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Warning);
			}		
		}

		void NewTabItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Creates the tab under the node this menu was built for, not under the current
				// selection.
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.RibbonTab);
			}
			catch (Exception exception)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Warning);
			}			
		}
	}
}
