/*
 * Builds the right-click menu for a button-menu node in the customize tree. The menu offers new
 * button, button menu, gallery and separator items, then a divider, then copy, cut, paste and
 * delete. Each create item's click handler passes the node this menu was opened on, together with
 * one XMLCommandType, to UIPluginsTreeControl.CreateNode. Any exception is caught and its stack
 * trace is written to the application output.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 菜单按钮右键菜单
    /// </summary>
    internal class RibbonButtonDropDownContextMenu : BaseContextMenu
    {
        /// <summary>
        /// Menu order follows the order the constructor adds these items: button, button menu,
        /// gallery, separator. The fields are only read inside the constructor.
        /// </summary>
        ToolStripMenuItem m_newButtonItem;
        ToolStripMenuItem m_newButtonDropdownItem;
        ToolStripMenuItem m_newSeparator;
        ToolStripMenuItem m_newGalleryItem;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal RibbonButtonDropDownContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newButtonItem = new ToolStripMenuItem();
            m_newButtonItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewButton;// "新建按钮(&B)";
            // The icon key is the name string of the matching CustomizeNodeType, so each entry
            // shows the same icon key as the kind of node it creates.
            m_newButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
            m_newButtonItem.Click += new EventHandler(NewButtonItem_Click);
            this.Items.Add(m_newButtonItem);

            m_newButtonDropdownItem = new ToolStripMenuItem();
            m_newButtonDropdownItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewButtonDropdown;// "新建按钮菜单(&D)";
            m_newButtonDropdownItem.Click += new EventHandler(NewButtonDropdownItem_Click);
            this.Items.Add(m_newButtonDropdownItem);
            m_newButtonDropdownItem.ImageKey = CustomizeNodeType.ButtonDropDown.ToString();

            m_newGalleryItem = new ToolStripMenuItem();
            m_newGalleryItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewGallery;// "新建按钮列表(&G)";
            m_newGalleryItem.ImageKey = CustomizeNodeType.Gallery.ToString();
            m_newGalleryItem.Click += new EventHandler(NewGalleryItem_Click);
            this.Items.Add(m_newGalleryItem);

            m_newSeparator = new ToolStripMenuItem();
            m_newSeparator.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewSeparator;//"新建分隔条(&P)";
            m_newSeparator.ImageKey = CustomizeNodeType.Separator.ToString();
            m_newSeparator.Click += new EventHandler(m_newSeparator_Click);
            this.Items.Add(m_newSeparator);
            // A real divider separates the create entries from the clipboard and delete entries
            // appended below.
            this.Items.Add(new ToolStripSeparator());

            // These base helpers append copy, cut, paste and delete in that order, after the
            // divider. The status bar menu loads only paste and delete.
            LoadCopyItem();
            LoadCutItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        void m_newSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                // TargetNode is the node passed to the base constructor, so the separator is
                // created under the node the menu belongs to.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Separator);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown and the menu stays usable. Only the stack trace,
                // not the message, reaches the output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewGalleryItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Gallery);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewLabelNodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Label);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewEditNodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.TextBox);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewComboBoxNodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ComboBox);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewCheckBoxItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.CheckBox);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewButtonDropdownItem_Click(object sender, EventArgs e)
        {
            try
            {
                // XMLCommandType spells this member ButtonDropdown, while the icon key uses
                // CustomizeNodeType.ButtonDropDown. They are separate enums.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ButtonDropdown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void NewButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new plain button is created under the button-menu node this menu was opened
                // on.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Button);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
