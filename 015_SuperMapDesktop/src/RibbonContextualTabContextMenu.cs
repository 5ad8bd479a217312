using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Context menu of a contextual tab node: a new ribbon tab for its form, then paste and delete.
    /// </summary>
    internal class RibbonContextualTabContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newTabItem;

        internal RibbonContextualTabContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.m_newTabItem = new ToolStripMenuItem();
            this.m_newTabItem.Text = SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewTab;
            this.m_newTabItem.ImageKey = CustomizeNodeType.RibbonTab.ToString();
            this.m_newTabItem.Click += new System.EventHandler(this.NewTabItem_Click);
            this.Items.Add(this.m_newTabItem);
            this.Items.Add(new ToolStripSeparator());

            LoadPasteItem();
            LoadDeleteItem();
        }

        private void NewTabItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.RibbonTab);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
