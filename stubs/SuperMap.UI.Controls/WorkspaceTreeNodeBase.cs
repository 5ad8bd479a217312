// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeBase: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeBase : TreeNodeBase
    {
        private WorkspaceTreeNodeDataType m_nodeType;

        public WorkspaceTreeNodeBase(string text, object data, WorkspaceTreeNodeDataType nodeType)
            : base(text, data)
        {
            m_nodeType = nodeType;
            NodeStatus = WorkspaceTreeNodeStatus.Normal;
            Name = text;
        }

        public WorkspaceTreeNodeDataType NodeType
        {
            get { return m_nodeType; }
        }

        public WorkspaceTreeNodeStatus NodeStatus { get; set; }

        /// <summary>
        /// The image key a caller gives the node instead of the one of its type; empty for none.
        /// </summary>
        public string UserType { get; set; } = string.Empty;

        /// <summary>
        /// Sets the node's text again from the object it shows.
        /// </summary>
        public virtual void UpdateNodeText()
        {
        }

        internal override Enum ContextMenuKey
        {
            get { return m_nodeType; }
        }

        /// <summary>
        /// The workspace of the tree that holds the node, or null while it is in none.
        /// </summary>
        public Workspace Workspace
        {
            get
            {
                WorkspaceTree tree = this.TreeView as WorkspaceTree;
                return tree == null ? null : tree.Workspace;
            }
        }
    }
}
