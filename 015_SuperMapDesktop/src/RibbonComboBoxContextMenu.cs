/*
 * Builds the right-click menu for a ribbon combo box node. It has an entry that adds a combo-box
 * item under the node, a separator, then the copy, cut, paste and delete entries. The add entry
 * goes through UIPluginsTreeControl.CreateNode, and any exception's stack trace goes to the
 * application output instead of escaping the click handler.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonComboBox右键菜单
    /// </summary>
    internal class RibbonComboBoxContextMenu : BaseContextMenu
    {
        /// <summary>
        /// newItemItem
        /// </summary>
        private ToolStripMenuItem m_newItem;

        /// <summary>
        /// RibbonComboBoxContextMenu构造函数
        /// </summary>
        /// <param name="targetNode"></param>
        internal RibbonComboBoxContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.m_newItem = new ToolStripMenuItem();
            this.m_newItem.Text = CustomizeResources.String_Menu_NewComboBoxItem;
            this.m_newItem.ImageKey = CustomizeNodeType.ComboBox.ToString();
            this.m_newItem.Click += new EventHandler(this.NewItem_Click);
            base.Items.Add(this.m_newItem);

            // Entries appear in the order they are added, so the separator must come before the
            // Load*Item calls to split the create entry from the clipboard and delete entries.
            base.Items.Add(new ToolStripSeparator());

            this.LoadCopyItem();
            this.LoadCutItem();
            this.LoadPasteItem();
            this.LoadDeleteItem();
        }

        /// <summary>
        /// 创建新节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ComboBoxItem);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
