/*
 * Builds the right-click menu for a gallery node in the customize tree. It offers entries to add a
 * gallery item group, a button, a button drop-down or a separator, followed by the copy, cut,
 * paste and delete entries that BaseContextMenu loads. Each add entry's click handler passes the
 * menu's TargetNode and one XMLCommandType to UIPluginsTreeControl.CreateNode. Any exception is
 * written as a stack trace to the application output instead of propagating.
 */
using SuperMap.Desktop.Properties;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class RibbonGalleryContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newGalleryGroup;
        private ToolStripMenuItem m_newButtonItem;
        private ToolStripMenuItem m_newButtonDropdownItem;
        private ToolStripMenuItem m_newSeparator;

        internal RibbonGalleryContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.m_newGalleryGroup = new ToolStripMenuItem();
            this.m_newGalleryGroup.Text = CustomizeResources.String_Menu_NewGalleryGroup;
            // ImageKey is the node type's enum name, so the entry's icon is looked up under that
            // name in the menu's image list; the other add entries follow the same pattern.
            this.m_newGalleryGroup.ImageKey = CustomizeNodeType.GalleryItemGroup.ToString();
            this.m_newGalleryGroup.Click += new System.EventHandler(this.Newm_newGalleryGroup_Click);
            this.Items.Add(m_newGalleryGroup);

            // The separators split the menu into three bands: group creation, item creation, then
            // clipboard and delete.
            this.Items.Add(new ToolStripSeparator());

            this.m_newButtonItem = new ToolStripMenuItem();
            this.m_newButtonItem.Text = CustomizeResources.String_Menu_NewButton;
            this.m_newButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
            this.m_newButtonItem.Click += new System.EventHandler(this.NewButtonItem_Click);
            this.Items.Add(this.m_newButtonItem);

            this.m_newButtonDropdownItem = new ToolStripMenuItem();
            this.m_newButtonDropdownItem.Text = CustomizeResources.String_Menu_NewButtonDropdown;
            this.m_newButtonDropdownItem.ImageKey = CustomizeNodeType.ButtonDropDown.ToString();
            this.m_newButtonDropdownItem.Click += new System.EventHandler(this.NewButtonDropdownItem_Click);
            this.Items.Add(this.m_newButtonDropdownItem);

            this.m_newSeparator = new ToolStripMenuItem();
            this.m_newSeparator.Text = CustomizeResources.String_Menu_NewSeparator;
            this.m_newSeparator.ImageKey = CustomizeNodeType.Separator.ToString();
            this.m_newSeparator.Click += new System.EventHandler(this.m_newSeparator_Click);
            this.Items.Add(this.m_newSeparator);

            this.Items.Add(new ToolStripSeparator());

            // The clipboard entries are loaded last, after the second separator, so they appear
            // below every add entry; their handlers come from BaseContextMenu.
            this.LoadCopyItem();
            this.LoadCutItem();
            this.LoadPasteItem();
            this.LoadDeleteItem();
        }

        private void m_newSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                // The XMLCommandType passed here is the only thing that differs between the four
                // handlers. An exception, including one thrown by CreateNode, is reported through
                // the output window as a stack trace only.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Separator);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Newm_newGalleryGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler's name differs from the others, but the constructor wires it to the
                // gallery group entry; it asks for a GalleryItemGroup under the target node.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.GalleryItemGroup);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void NewButtonDropdownItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for a ButtonDropdown under the target node, with the same error reporting
                // as the other handlers.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ButtonDropdown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void NewButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for a plain Button under the target node.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Button);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
