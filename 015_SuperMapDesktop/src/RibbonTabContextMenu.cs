/*
 * Builds the right-click menu for a ribbon tab node. It has one item that asks
 * UIPluginsTreeControl.CreateNode for a Group under the tab, then a separator, then the base
 * class's copy, cut, paste and delete items.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonTab右键菜单
    /// </summary>
    internal class RibbonTabContextMenu : BaseContextMenu
    {
        /// <summary>
        /// 创建分组菜单项
        /// </summary>
        private ToolStripMenuItem m_newGroupItem;

        /// <summary>
        /// 构造方法
        /// </summary>
        internal RibbonTabContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.m_newGroupItem = new ToolStripMenuItem();
            this.m_newGroupItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewGroup;
            // The icon key is the tab's own node type name.
            this.m_newGroupItem.ImageKey = CustomizeNodeType.RibbonTab.ToString();
            this.m_newGroupItem.Click += new System.EventHandler(this.NewGroupItem_Click);

            this.Items.Add(this.m_newGroupItem);
            this.Items.Add(new ToolStripSeparator());

            // The clipboard and delete items are appended after the separator, below the group
            // item.
            LoadCopyItem();
            LoadCutItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        /// <summary>
        /// 新建分组
        /// </summary>
        private void NewGroupItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failure is caught and its stack trace written to the application output, so
                // the click handler never throws.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Group);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
