/*
 * Right-click menu for a ribbon gallery group node. It has an entry that adds a gallery button
 * item under the node, a separator, then copy, cut, paste and delete. Creation goes through
 * UIPluginsTreeControl.CreateNode with XMLCommandType.GalleryItem. Any exception is caught and its
 * stack trace sent to the application output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单
    /// </summary>
    internal class RibbonGalleryGroupContextMenu : BaseContextMenu
    {
        // 添加按钮库项
        ToolStripMenuItem m_newButtonGalleryItem;

        /// <summary>
        /// RibbonGalleryGroupContextMenu构造函数
        /// </summary>
        /// <param name="targetNode"></param>
        internal RibbonGalleryGroupContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            // new GalleryButtonItem
            this.m_newButtonGalleryItem = new ToolStripMenuItem();
            this.m_newButtonGalleryItem.Text = CustomizeResources.String_Menu_NewGalleryButtonItem;
            this.m_newButtonGalleryItem.ImageKey = CustomizeNodeType.GalleryItem.ToString();
            this.m_newButtonGalleryItem.Click += new EventHandler(NewButtonGalleryItem_Click);
            this.Items.Add(this.m_newButtonGalleryItem);

            // The separator is added before the Load*Item calls so it sits between the create
            // entry and the clipboard and delete entries.
            this.Items.Add(new ToolStripSeparator());

            this.LoadCopyItem();
            this.LoadCutItem();
            this.LoadPasteItem();
            this.LoadDeleteItem();
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewButtonGalleryItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The node type to create is fixed here as GalleryItem, whatever kind of node
                // TargetNode is.
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.GalleryItem);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
