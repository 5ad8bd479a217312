/*
 * Builds the right-click menu for one customization tree node, offering copy, cut, delete and
 * paste items. Callers choose which items appear by calling the Load*Item methods after
 * construction. Each item works through the _CustomizeTreeControl stored in the node's
 * TreeView.Tag. Copy and cut record the node in that control's ClipData, paste calls PasteToNode,
 * and delete calls RemoveNode. On each opening the menu borrows the tree's image list, cancels
 * itself when the node reports IsCanModified as false, and asks the tree control whether paste is
 * possible. Exceptions in these handlers are written to the application output as stack traces
 * instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    internal class BaseContextMenu : ContextMenuStrip
    {
        /// <summary>
        /// The node that every item acts on. It is set once in the constructor and has no setter,
        /// so one menu instance serves exactly one node.
        /// </summary>
        private _CustomizeNodeBase m_targetNode;
        private ToolStripMenuItem m_copyItem;
        private ToolStripMenuItem m_cutItem;
        private ToolStripMenuItem m_deleteItem;
        /// <summary>
        /// Each item field stays null until its Load method runs. The Opening handler tests
        /// m_pasteItem for null, so a menu built without a paste item skips the paste check.
        /// </summary>
        private ToolStripMenuItem m_pasteItem;

        public _CustomizeNodeBase TargetNode
        {
            get { return m_targetNode; }
        }

        /// <summary>
        /// 获取树表的父窗口
        /// </summary>
        internal _CustomizeTreeControl UIPluginsTreeControl
        {
            // Returns null when there is no target node, when the node is not in a tree, or when
            // the tree's Tag is not a _CustomizeTreeControl, because the "as" cast yields null.
            // Any exception is logged and null is returned.
            get
            {
                _CustomizeTreeControl uiPluginTreeControl = null;

                try
                {
                    if (m_targetNode != null && m_targetNode.TreeView != null)
                    {
                        uiPluginTreeControl = m_targetNode.TreeView.Tag as _CustomizeTreeControl;
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return uiPluginTreeControl;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="targetNode">右键菜单的目标结点</param>
        internal BaseContextMenu(_CustomizeNodeBase targetNode)
        {
            m_targetNode = targetNode;
            // The handler runs on every opening, so the paste state and the cancel decision are
            // recomputed each time rather than fixed at construction.
            this.Opening += new System.ComponentModel.CancelEventHandler(_BaseMenuStrip_Opening);
        }





        /// <summary>
        /// Items are appended in call order, so the order of the Load calls sets the order of the
        /// menu. Calling a Load method twice adds a second item, and the field then refers only to
        /// the newer one.
        /// </summary>
        internal void LoadCopyItem()
        {
            m_copyItem = new ToolStripMenuItem();
            m_copyItem.Text = Properties.CustomizeResources.String_Copy;
            // The ImageKey only resolves once ImageList is set, which happens in the Opening
            // handler from the tree's own list.
            m_copyItem.ImageKey = "Image_Copy";
            m_copyItem.Click += new EventHandler(m_CopyItem_Click);
            this.Items.Add(m_copyItem);

        }

        internal void LoadCutItem()
        {
            m_cutItem = new ToolStripMenuItem();
            m_cutItem.Text = Properties.CustomizeResources.String_Cut;
            m_cutItem.ImageKey = "Image_Cut";
            m_cutItem.Click += new EventHandler(m_cutItem_Click);
            this.Items.Add(m_cutItem);
        }

        internal void LoadDeleteItem()
        {
            m_deleteItem = new ToolStripMenuItem();
            m_deleteItem.Text = Properties.CustomizeResources.String_Delete;
            m_deleteItem.ImageKey = "Image_Delete";
            m_deleteItem.Click += new EventHandler(m_deleteItem_Click);
            this.Items.Add(m_deleteItem);
        }

        internal void LoadPasteItem()
        {
            m_pasteItem = new ToolStripMenuItem();
            m_pasteItem.Text = Properties.CustomizeResources.String_Paste;
            m_pasteItem.ImageKey = "Image_Paste";
            m_pasteItem.Click += new EventHandler(m_pasteItem_Click);
            this.Items.Add(m_pasteItem);
        }

        private void _BaseMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

            try
            {
                // The tree's image list is copied only on the first opening. If the tree later
                // gets a different list, the menu keeps the one it took first.
                if (this.ImageList == null)
                {
                    this.ImageList = m_targetNode.TreeView.ImageList;
                }

                // A node that cannot be modified gets no menu at all, because the opening is
                // cancelled rather than items being disabled.
                e.Cancel = !m_targetNode.IsCanModified;
                if (!e.Cancel && m_pasteItem != null)
                {
                    bool bResult = false;
                    TreeView targetView = m_targetNode.TreeView;
                    if (targetView != null)
                    {
                        _CustomizeTreeControl uiPluginsTreeControl = targetView.Tag as _CustomizeTreeControl;
                        // The tree control, not the menu, decides whether its current clipboard
                        // content can go under this node.
                        bResult = uiPluginsTreeControl.CanPasteFrom(m_targetNode);
                    }
                    // Paste stays disabled when the node has no TreeView, because bResult keeps
                    // its false default.
                    m_pasteItem.Enabled = bResult;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void m_deleteItem_Click(object sender, EventArgs e)
        {
            UIPluginsTreeControl.RemoveNode(m_targetNode, true);
        }

        protected void m_cutItem_Click(object sender, EventArgs e)
        {
            // This handler does not take the node out of the tree. It only records the node with
            // ClipType.Clip, and the tree control decides what a later paste does with it.
            try
            {
                (m_targetNode.TreeView.Tag as _CustomizeTreeControl).ClipData.SetData(m_targetNode, ClipType.Clip);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void m_CopyItem_Click(object sender, EventArgs e)
        {
            // This is the same call as cut, except that it passes ClipType.Copy.
            try
            {
                (m_targetNode.TreeView.Tag as _CustomizeTreeControl).ClipData.SetData(m_targetNode, ClipType.Copy);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void m_pasteItem_Click(object sender, EventArgs e)
        {
            // Pastes into the menu's own node. The item is enabled only when CanPasteFrom returned
            // true at the last opening.
            try
            {
                (m_targetNode.TreeView.Tag as _CustomizeTreeControl).PasteToNode(m_targetNode);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
