/*
 * Builds the right-click menu for a group node in the customization tree. Two items create a new
 * button or a new drop-down button under the target node, and a separator follows them before the
 * copy, cut, paste and delete items that the base menu loads. Both creation handlers pass the
 * target node and a command type to UIPluginsTreeControl.CreateNode. They write the stack trace of
 * any exception to the application output instead of letting it escape the click.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class ContextMenuGroupContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newButton;
        private ToolStripMenuItem m_newButtonDropdown;

        internal ContextMenuGroupContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newButton = new ToolStripMenuItem();
            m_newButton.Text = CustomizeResources.String_Menu_NewButton;
            // The image key is the node type's enum name, so the icon is looked up under that name
            // in the menu's image list.
            m_newButton.ImageKey = CustomizeNodeType.Button.ToString();
            m_newButton.Click += new EventHandler(m_newButton_Click);
            this.Items.Add(m_newButton);

            m_newButtonDropdown = new ToolStripMenuItem();
            m_newButtonDropdown.Text = CustomizeResources.String_Menu_NewButtonDropdown;
            m_newButtonDropdown.ImageKey = CustomizeNodeType.ButtonDropDown.ToString();
            m_newButtonDropdown.Click += new EventHandler(m_newButtonDropdown_Click);
            this.Items.Add(m_newButtonDropdown);

            this.Items.Add(new ToolStripSeparator());

            LoadCopyItem();
            LoadCutItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        private void m_newButtonDropdown_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ButtonDropdown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_newButton_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Button);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
