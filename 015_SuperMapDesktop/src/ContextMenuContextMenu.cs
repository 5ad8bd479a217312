/*
 * Builds the right-click menu for a context-menu node: an item that creates a new context-menu
 * group under the target node, then a separator, then the paste and delete items that
 * BaseContextMenu supplies. Creating the group is left to UIPluginsTreeControl.CreateNode, and any
 * exception it throws is written to the application output so it does not escape the click event.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Drawing.Design;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 上下文菜单Contextmenu右键菜单
    /// </summary>
    internal class ContextMenuContextMenu : BaseContextMenu
    {
        private ToolStripMenuItem m_newMenuGroupItem;

        internal ContextMenuContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            //新菜单组
            m_newMenuGroupItem = new ToolStripMenuItem();
            m_newMenuGroupItem.Text = CustomizeResources.String_Menu_NewContextMenuGroup;
            // The image key is the text of the ContextMenuGroup enum value, so the icon is looked
            // up under that node-type name.
            m_newMenuGroupItem.ImageKey = CustomizeNodeType.ContextMenuGroup.ToString();
            m_newMenuGroupItem.Click += new EventHandler(m_newMenuGroupItem_Click);
            this.Items.Add(m_newMenuGroupItem);

            this.Items.Add(new ToolStripSeparator());

            // These are added after the separator, so paste and delete always sit below the
            // new-group item.
            LoadPasteItem();
            LoadDeleteItem();
        }

        private void m_newMenuGroupItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ContextMenuGroup);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
