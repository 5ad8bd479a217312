/*
 * Builds the right-click menu for a box node in the plugin customization tree. The constructor
 * adds ten "new" items in a fixed order, then a separator, then the copy, cut, paste and delete
 * items supplied by BaseContextMenu. Each "new" item's Click handler passes the menu's TargetNode
 * and one XMLCommandType to UIPluginsTreeControl.CreateNode, which does the actual creation. Any
 * exception from that call is caught and its stack trace written to the application output as
 * InfoType.Exception, so a failed creation never leaves the click event.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonBox右键菜单
    /// </summary>
    internal class RibbonBoxContextMenu : BaseContextMenu
    {
        /// <summary>
        /// 新建按钮菜单项
        /// </summary>
        private ToolStripMenuItem m_newButtonItem;
        /// <summary>
        /// 新建按钮下拉菜单项
        /// </summary>
        private ToolStripMenuItem m_newButtonDropdownItem;
        /// <summary>
        /// 新建复选框菜单项
        /// </summary>
        private ToolStripMenuItem m_newCheckBoxItem;
        /// <summary>
        /// 新建颜色按钮菜单项
        /// </summary>
        private ToolStripMenuItem m_newColorButtonItem;
        /// <summary>
        /// 新建组合框菜单项
        /// </summary>
        private ToolStripMenuItem m_newComboBoxNodeItem;
        /// <summary>
        /// 新建编辑框菜单项
        /// </summary>
        private ToolStripMenuItem m_newEditNodeItem;
        /// <summary>
        /// 新建标签菜单项
        /// </summary>
        private ToolStripMenuItem m_newLabelNodeItem;
        /// <summary>
        /// 新建库菜单项
        /// </summary>
        private ToolStripMenuItem m_newGalleryItem;
        /// <summary>
        /// 创建盒子菜单项
        /// </summary>
        private ToolStripMenuItem m_newBoxItem;

        /// <summary>
        /// Menu item that requests an integer up-down child; the constructor wires it to
        /// m_newIntegerUpDownItem_Click and adds it after the gallery item.
        /// </summary>
        private ToolStripMenuItem m_newIntegerUpDownItem;


        /// <summary>
        /// 构造方法
        /// </summary>
        internal RibbonBoxContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            // Items appear in the order they are added below, not in the order the fields are
            // declared: button, button drop-down, check box, combo box, edit box, label, color
            // button, gallery, integer up-down, box.
            this.m_newButtonItem = new ToolStripMenuItem();
            this.m_newButtonItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewButton;
            // ImageKey is the CustomizeNodeType member name, so any icon comes from the owning
            // strip's ImageList entry stored under that name; renaming the enum member changes the
            // key.
            this.m_newButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
            // Each item has its own handler, and the handler, not the item, decides which
            // XMLCommandType is requested.
            this.m_newButtonItem.Click += new System.EventHandler(this.NewButtonItem_Click);
            this.Items.Add(this.m_newButtonItem);

            this.m_newButtonDropdownItem = new ToolStripMenuItem();
            this.m_newButtonDropdownItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewButtonDropdown;
            // The image key comes from CustomizeNodeType while the handler uses XMLCommandType;
            // these are two separate enums, and each pairing is kept by hand.
            this.m_newButtonDropdownItem.ImageKey = CustomizeNodeType.ButtonDropDown.ToString();
            this.m_newButtonDropdownItem.Click += new System.EventHandler(this.NewButtonDropdownItem_Click);
            this.Items.Add(this.m_newButtonDropdownItem);

            this.m_newCheckBoxItem = new ToolStripMenuItem();
            this.m_newCheckBoxItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewCheckBox;
            this.m_newCheckBoxItem.ImageKey = CustomizeNodeType.CheckBox.ToString();
            this.m_newCheckBoxItem.Click += new System.EventHandler(this.NewCheckBoxItem_Click);
            this.Items.Add(this.m_newCheckBoxItem);

            this.m_newComboBoxNodeItem = new ToolStripMenuItem();
            this.m_newComboBoxNodeItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewComboBox;
            this.m_newComboBoxNodeItem.ImageKey = CustomizeNodeType.ComboBox.ToString();
            this.m_newComboBoxNodeItem.Click += new System.EventHandler(this.NewComboBoxNodeItem_Click);
            this.Items.Add(this.m_newComboBoxNodeItem);

            this.m_newEditNodeItem = new ToolStripMenuItem();
            this.m_newEditNodeItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewEditBox;
            // The "edit box" entry uses the TextBox node type for its icon and asks for
            // XMLCommandType.TextBox in its handler.
            this.m_newEditNodeItem.ImageKey = CustomizeNodeType.TextBox.ToString();
            this.m_newEditNodeItem.Click += new System.EventHandler(this.NewEditNodeItem_Click);
            this.Items.Add(this.m_newEditNodeItem);

            this.m_newLabelNodeItem = new ToolStripMenuItem();
            this.m_newLabelNodeItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewLabel;
            this.m_newLabelNodeItem.ImageKey = CustomizeNodeType.Label.ToString();
            this.m_newLabelNodeItem.Click += new System.EventHandler(this.NewLabelNodeItem_Click);
            this.Items.Add(this.m_newLabelNodeItem);

            this.m_newColorButtonItem = new ToolStripMenuItem();
            this.m_newColorButtonItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewColorButton;
            this.m_newColorButtonItem.ImageKey = CustomizeNodeType.ColorButton.ToString();
            this.m_newColorButtonItem.Click += new System.EventHandler(this.NewColorButtonItem_Click);
            this.Items.Add(this.m_newColorButtonItem);

            this.m_newGalleryItem = new ToolStripMenuItem();
            this.m_newGalleryItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewGallery;
            this.m_newGalleryItem.ImageKey = CustomizeNodeType.Gallery.ToString();
            this.m_newGalleryItem.Click += new System.EventHandler(this.NewGalleryItem_Click);
            this.Items.Add(this.m_newGalleryItem);

            this.m_newIntegerUpDownItem = new ToolStripMenuItem();
            this.m_newIntegerUpDownItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_IntegerUpDown;
            this.m_newIntegerUpDownItem.ImageKey = CustomizeNodeType.IntegerUpDown.ToString();
            this.m_newIntegerUpDownItem.Click += new System.EventHandler(this.m_newIntegerUpDownItem_Click);
            this.Items.Add(this.m_newIntegerUpDownItem);

            this.m_newBoxItem = new ToolStripMenuItem();
            this.m_newBoxItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewBox;
            this.m_newBoxItem.ImageKey = CustomizeNodeType.Box.ToString();
            this.m_newBoxItem.Click += new System.EventHandler(this.m_newBoxItem_Click);
            this.Items.Add(this.m_newBoxItem);

            // The separator divides the creation commands above it from the clipboard and delete
            // commands added next.
            this.Items.Add(new ToolStripSeparator());

            // These base-class loaders append their items after the separator; calling them before
            // the "new" items would put them at the top of the menu.
            LoadCopyItem();
            LoadCutItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        private void m_newIntegerUpDownItem_Click(object sender, System.EventArgs e)
        {
            // The same pattern is used by every handler in this class: one CreateNode call inside
            // a try, with the exception logged instead of rethrown.
            try
            {
                // TargetNode is the tree node this menu was built for; CreateNode receives it
                // together with the command type and performs all tree and XML work.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.IntegerUpDown);
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, marked InfoType.Exception; nothing is rethrown,
                // so the click handler always returns normally.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建盒子
        /// </summary>
        private void m_newBoxItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a Box child of the box this menu targets; whether nesting is accepted
                // is decided inside CreateNode.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Box);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建库
        /// </summary>
        private void NewGalleryItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a Gallery child under the target node.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Gallery);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建标签
        /// </summary>
        private void NewLabelNodeItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a Label child under the target node.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Label);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建编辑框
        /// </summary>
        private void NewEditNodeItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The "edit box" menu entry creates an XMLCommandType.TextBox element.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.TextBox);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建组合框
        /// </summary>
        private void NewComboBoxNodeItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a ComboBox child; the combo box's own items are added later through the
                // combo box node, not through this menu.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ComboBox);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建颜色按钮
        /// </summary>
        private void NewColorButtonItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a ColorButton child under the target node.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ColorButton);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建复选框
        /// </summary>
        private void NewCheckBoxItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a CheckBox child under the target node.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.CheckBox);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建按钮下拉
        /// </summary>
        private void NewButtonDropdownItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a ButtonDropdown child under the target node.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ButtonDropdown);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新建按钮
        /// </summary>
        private void NewButtonItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requests a plain Button child, the first entry in the menu.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Button);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
