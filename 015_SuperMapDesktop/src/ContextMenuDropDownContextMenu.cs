using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Context menu of a context-menu drop-down button node: a new group, then copy, cut, paste and delete.
    /// </summary>
    internal class ContextMenuDropDownContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newGroupItem;

        internal ContextMenuDropDownContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.m_newGroupItem = new ToolStripMenuItem();
            this.m_newGroupItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewContextMenuGroup;
            this.m_newGroupItem.ImageKey = CustomizeNodeType.ContextMenuGroup.ToString();
            this.m_newGroupItem.Click += new System.EventHandler(this.NewGroupItem_Click);
            this.Items.Add(this.m_newGroupItem);
            this.Items.Add(new ToolStripSeparator());

            LoadCopyItem();
            LoadCutItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        private void NewGroupItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.ContextMenuGroup);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
