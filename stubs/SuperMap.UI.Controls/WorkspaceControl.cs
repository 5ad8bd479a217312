// Stand-in for the engine's SuperMap.UI.WorkspaceControl: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// The workspace manager control: a workspace tree filling the control.
    /// </summary>
    public class WorkspaceControl : UserControl
    {
        private WorkspaceTree m_workspaceTree;

        public WorkspaceControl()
        {
            m_workspaceTree = new WorkspaceTree();
            m_workspaceTree.Dock = DockStyle.Fill;
            this.Controls.Add(m_workspaceTree);
        }

        public WorkspaceControl(Workspace workspace)
            : this()
        {
            m_workspaceTree.Workspace = workspace;
        }

        public WorkspaceTree WorkspaceTree
        {
            get { return m_workspaceTree; }
        }

        public Workspace Workspace
        {
            get { return m_workspaceTree.Workspace; }
            set { m_workspaceTree.Workspace = value; }
        }
    
        private ToolStrip m_workspaceToolBar;
        private ToolStrip m_workspaceTreeNodeFinderBar;
        private readonly System.Collections.Generic.List<WorkspaceTreeNodeDataType> m_hiddenNodeTypes = new System.Collections.Generic.List<WorkspaceTreeNodeDataType>();
        private bool m_hiddenNodesHooked;

        /// <summary>
        /// The tool bar above the tree; made on first use.
        /// </summary>
        public ToolStrip WorkspaceToolBar
        {
            get { return m_workspaceToolBar ?? (m_workspaceToolBar = AddBar()); }
        }

        /// <summary>
        /// The bar that finds nodes in the tree; made on first use.
        /// </summary>
        public ToolStrip WorkspaceTreeNodeFinderBar
        {
            get { return m_workspaceTreeNodeFinderBar ?? (m_workspaceTreeNodeFinderBar = AddBar()); }
        }

        public bool DatasourcesNodeVisible
        {
            get { return !m_hiddenNodeTypes.Contains(WorkspaceTreeNodeDataType.Datasources); }
            set { SetNodeVisible(WorkspaceTreeNodeDataType.Datasources, value); }
        }

        public bool MapsNodeVisible
        {
            get { return !m_hiddenNodeTypes.Contains(WorkspaceTreeNodeDataType.Maps); }
            set { SetNodeVisible(WorkspaceTreeNodeDataType.Maps, value); }
        }

        public bool LayoutsNodeVisible
        {
            get { return !m_hiddenNodeTypes.Contains(WorkspaceTreeNodeDataType.Layouts); }
            set { SetNodeVisible(WorkspaceTreeNodeDataType.Layouts, value); }
        }

        public bool ScenesNodeVisible
        {
            get { return !m_hiddenNodeTypes.Contains(WorkspaceTreeNodeDataType.Scenes); }
            set { SetNodeVisible(WorkspaceTreeNodeDataType.Scenes, value); }
        }

        public bool ResourcesNodeVisible
        {
            get { return !m_hiddenNodeTypes.Contains(WorkspaceTreeNodeDataType.Resources); }
            set { SetNodeVisible(WorkspaceTreeNodeDataType.Resources, value); }
        }

        private ToolStrip AddBar()
        {
            ToolStrip bar = new ToolStrip();
            bar.Dock = DockStyle.Top;
            this.Controls.Add(bar);
            return bar;
        }

        // A hidden group node is taken out of the tree each time the tree is filled; showing it fills the tree again.
        private void SetNodeVisible(WorkspaceTreeNodeDataType dataType, bool visible)
        {
            if (!m_hiddenNodesHooked)
            {
                m_workspaceTree.NodesRefreshed += delegate { RemoveHiddenNodes(); };
                m_hiddenNodesHooked = true;
            }
            m_hiddenNodeTypes.Remove(dataType);
            if (!visible)
            {
                m_hiddenNodeTypes.Add(dataType);
            }
            m_workspaceTree.Workspace = m_workspaceTree.Workspace;
        }

        private void RemoveHiddenNodes()
        {
            WorkspaceTreeNodeWorkspace nodeWorkspace = m_workspaceTree.WorkspaceNode;
            if (nodeWorkspace == null)
            {
                return;
            }
            for (int i = nodeWorkspace.Nodes.Count - 1; i >= 0; i--)
            {
                WorkspaceTreeNodeBase node = nodeWorkspace.Nodes[i] as WorkspaceTreeNodeBase;
                if (node != null && m_hiddenNodeTypes.Contains(node.NodeType))
                {
                    nodeWorkspace.Nodes.RemoveAt(i);
                }
            }
        }

        public TreeNode[] SelectedNodes
        {
            get { return m_workspaceTree.SelectedNodes; }
        }
    }
}
