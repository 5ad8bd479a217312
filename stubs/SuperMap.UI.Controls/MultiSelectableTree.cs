// Stand-in for the engine's SuperMap.UI.MultiSelectableTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class MultiSelectableTree : TreeView
    {
        private TreeNode[] m_selectedNodes = new TreeNode[0];
        private NodeContextMenuStrips m_nodeContextMenuStrips = new NodeContextMenuStrips();

        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler NodesRefreshed;
        public event BeforeNodeContextMenuStripShowEventHandler BeforeNodeContextMenuStripShow;
        public event BeforeTreeIconClickEventHandler BeforeTreeIconClick;

        public TreeNode[] SelectedNodes
        {
            get { return m_selectedNodes; }
            set
            {
                m_selectedNodes = value ?? new TreeNode[0];
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new SelectionChangedEventArgs { SelectedNodes = m_selectedNodes });
                }
            }
        }

        public NodeContextMenuStrips NodeContextMenuStrips
        {
            get { return m_nodeContextMenuStrips; }
        }

        public TreeIconTypes Icons { get; set; }

        public bool SimpleMode { get; set; }

        /// <summary>
        /// Redraws a node from the object it shows.
        /// </summary>
        public virtual void RefreshNode(TreeNode node)
        {
            if (node != null)
            {
                this.Invalidate();
            }
        }

        protected void OnNodesRefreshed()
        {
            if (NodesRefreshed != null)
            {
                NodesRefreshed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Asks the handlers before a node's icon of the given type is clicked; true when none cancels.
        /// </summary>
        protected bool OnBeforeTreeIconClick(TreeNodeBase node, TreeIconTypes iconType)
        {
            BeforeIconClickEventArgs args = new BeforeIconClickEventArgs(node, iconType);
            if (BeforeTreeIconClick != null)
            {
                BeforeTreeIconClick(this, args);
            }
            return !args.Cancel;
        }

        /// <summary>
        /// The context menu kept for the node's type, or null.
        /// </summary>
        protected virtual ContextMenuStrip GetNodeContextMenuStrip(TreeNodeBase node)
        {
            return node.ContextMenuKey == null ? null : m_nodeContextMenuStrips[node.ContextMenuKey];
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            this.SelectedNodes = e.Node == null ? null : new TreeNode[] { e.Node };
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            TreeNodeBase node = e.Node as TreeNodeBase;
            if (e.Button != MouseButtons.Right || node == null)
            {
                return;
            }
            this.SelectedNode = node;
            ContextMenuStrip menu = GetNodeContextMenuStrip(node);
            BeforeNodeContextMenuStripShowEventArgs args = new BeforeNodeContextMenuStripShowEventArgs(node, menu);
            if (BeforeNodeContextMenuStripShow != null)
            {
                BeforeNodeContextMenuStripShow(this, args);
            }
            if (args.ContextMenuStrip != null)
            {
                args.ContextMenuStrip.Show(this, e.Location);
            }
        }
    }
}
