/*
 * Builds the right-click menu for the start menu (backstage) node of the customization tree. Three
 * entries add a button, a backstage tab or a backstage button dropdown under TargetNode through
 * UIPluginsTreeControl.CreateNode. A paste entry from BaseContextMenu follows them. Failures are
 * logged to the application output as stack traces.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 开始菜单联机菜单
	/// </summary>
	internal class StartMenusContextMenu : BaseContextMenu
	{
		private ToolStripMenuItem m_newBackstageTab;
		private ToolStripMenuItem m_newBackstageButton;
		private ToolStripMenuItem m_newBackstageButtonDropDown;

		/// <summary>
		/// Initializes a new instance of the <see cref="StartMenusContextMenu"/> class.
		/// </summary>
		/// <param name="targetNode">The target node.</param>
		internal StartMenusContextMenu(_CustomizeNodeBase targetNode)
			: base(targetNode)
		{
			m_newBackstageButton = new ToolStripMenuItem();
			m_newBackstageButton.Text = CustomizeResources.String_Menu_NewButton;
			m_newBackstageButton.ImageKey = CustomizeNodeType.Button.ToString();
			m_newBackstageButton.Click += new EventHandler(m_newBackstageButton_Click);
			Items.Add(m_newBackstageButton);

			m_newBackstageTab = new ToolStripMenuItem();
			m_newBackstageTab.Text = CustomizeResources.String_Menu_NewTab;
			m_newBackstageTab.ImageKey = CustomizeNodeType.BackstageTab.ToString();
			m_newBackstageTab.Click += new EventHandler(m_newBackstageTab_Click);
			Items.Add(m_newBackstageTab);

			m_newBackstageButtonDropDown = new ToolStripMenuItem();
			m_newBackstageButtonDropDown.Text = CustomizeResources.String_Menu_NewButtonDropdown;
			m_newBackstageButtonDropDown.ImageKey = CustomizeNodeType.BackstageButtonDropDown.ToString();
			m_newBackstageButtonDropDown.Click += new EventHandler(m_newBackstageButtonDropDown_Click);
			Items.Add(m_newBackstageButtonDropDown);

			// Only paste is taken from the base class; copy, cut and delete are not offered on
			// this node.
			LoadPasteItem();
		}

		private void m_newBackstageButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Uses the same XMLCommandType.Button as ribbon groups. When the start menu is
				// loaded, CreateStartMenuCommand turns an XMLRibbonButton into a _Button with its
				// image cleared.
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Button);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_newBackstageButtonDropDown_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.BackstageButtonDropDown);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_newBackstageTab_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.BackstageTab);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
