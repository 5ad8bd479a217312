// Stand-in for the engine's SuperMap.UI.MultiSelectableTree: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class MultiSelectableTree : TreeView
    {
        private TreeNode[] m_selectedNodes = new TreeNode[0];
        private bool m_showing;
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
                // The shown selection moves to the first of the nodes set, with no second change raised.
                TreeNode shown = m_selectedNodes.Length > 0 ? m_selectedNodes[0] : null;
                if (this.SelectedNode != shown && (shown == null || shown.TreeView == this))
                {
                    m_showing = true;
                    this.SelectedNode = shown;
                    m_showing = false;
                }
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new SelectionChangedEventArgs(m_selectedNodes));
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
            if (!m_showing)
            {
                this.SelectedNodes = e.Node == null ? null : new TreeNode[] { e.Node };
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            // A click on the node shown of several selected selects it alone, as a click on another node does through AfterSelect.
            if (e.Node == this.SelectedNode && m_selectedNodes.Length > 1)
            {
                this.SelectedNodes = new TreeNode[] { e.Node };
            }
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
                // Shown through the menu's own Show, where a menu of the desktop builds its items first.
                menu = args.ContextMenuStrip;
                menu.GetType().GetMethod("Show", new Type[] { typeof(Control), typeof(System.Drawing.Point) }).Invoke(menu, new object[] { this, e.Location });
            }
        }
        // Refreshes the node, and its child nodes too when asked.
        public void RefreshNode(TreeNode node, bool includeChildren) { RefreshNode(node); if (includeChildren) { foreach (TreeNode child in node.Nodes) { RefreshNode(child, true); } } }
    }
}
