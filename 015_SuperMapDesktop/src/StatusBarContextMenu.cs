/*
 * Builds the right-click menu for the status bar node in the customize tree. It offers six create
 * entries: button, label, combo box, edit box, integer up-down and separator. A divider follows,
 * then paste and delete. Copy and cut are not loaded. Each click handler asks
 * UIPluginsTreeControl.CreateNode to add a child of one XMLCommandType under the menu's target
 * node, and logs the stack trace of any exception to the output window.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏右键菜单
    /// </summary>
    internal class StatusBarContextMenu : BaseContextMenu
    {
        ToolStripMenuItem m_newButtonItem;
        ToolStripMenuItem m_newLabelItem;
        ToolStripMenuItem m_newEditNodeItem;
        ToolStripMenuItem m_newComboBoxItem;
        ToolStripMenuItem m_newSeparator;
        /// <summary>
        /// This item has no counterpart in the button-menu context menu. Integer up-down controls
        /// are offered only here.
        /// </summary>
        ToolStripMenuItem m_newIntegerUpDownItem;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal StatusBarContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            m_newButtonItem = new ToolStripMenuItem();
            m_newButtonItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewButton;// "新建按钮(&B)";
            // The icon key is the CustomizeNodeType name matching the node the item creates.
            m_newButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
            m_newButtonItem.Click += new EventHandler(m_newButtonItem_Click);
            this.Items.Add(m_newButtonItem);

            m_newLabelItem = new ToolStripMenuItem();
            m_newLabelItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewLabel;//"新建标签(&L)";
            m_newLabelItem.ImageKey = CustomizeNodeType.Label.ToString();
            m_newLabelItem.Click += new EventHandler(m_newLabelItem_Click);
            this.Items.Add(m_newLabelItem);

            m_newComboBoxItem = new ToolStripMenuItem();
            m_newComboBoxItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewComboBox;// "新建下拉列表(&C)";
            m_newComboBoxItem.ImageKey = CustomizeNodeType.ComboBox.ToString();
            m_newComboBoxItem.Click += new EventHandler(m_newComboBoxItem_Click);
            this.Items.Add(m_newComboBoxItem);

            // The edit box entry creates an XMLCommandType.TextBox command. Its icon key is the
            // TextBox node type.
            m_newEditNodeItem = new ToolStripMenuItem();
            m_newEditNodeItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewEditBox;//"新建编辑框(&E)";
            m_newEditNodeItem.ImageKey = CustomizeNodeType.TextBox.ToString();
            m_newEditNodeItem.Click += new EventHandler(NewEditNodeItem_Click);
            this.Items.Add(m_newEditNodeItem);

            m_newIntegerUpDownItem = new ToolStripMenuItem();
            m_newIntegerUpDownItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_IntegerUpDown;//"新建数值增减框(&I)";
            m_newIntegerUpDownItem.ImageKey = CustomizeNodeType.IntegerUpDown.ToString();
            m_newIntegerUpDownItem.Click += new EventHandler(m_newIntegerUpDownItem_Click);
            this.Items.Add(m_newIntegerUpDownItem);

            m_newSeparator = new ToolStripMenuItem();
            m_newSeparator.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewSeparator;//"新建分隔条(&P)";
            m_newSeparator.ImageKey = CustomizeNodeType.Separator.ToString();
            m_newSeparator.Click += new EventHandler(m_newSeparator_Click);
            this.Items.Add(m_newSeparator);

            // The divider separates the create entries from the paste and delete entries added by
            // the base class.
            this.Items.Add(new ToolStripSeparator());

            // Only paste and delete are loaded, so a status bar node cannot be copied or cut from
            // this menu.
            LoadPasteItem();
            LoadDeleteItem();
        }

        void m_newIntegerUpDownItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateNode receives the status bar node this menu was built for, so the new
                // control becomes its child.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.IntegerUpDown);
            }
            catch (Exception ex)
            {
                // Failures are logged as stack traces only; the menu action simply does nothing
                // visible.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_newComboBoxItem_Click(object sender, EventArgs e)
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

        void m_newLabelItem_Click(object sender, EventArgs e)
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

        void m_newButtonItem_Click(object sender, EventArgs e)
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

        private void NewEditNodeItem_Click(object sender, EventArgs e)
        {
            try
            {
                // TargetNode is the same base-class property used with this. in the other
                // handlers.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.TextBox);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_newSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Separator);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
