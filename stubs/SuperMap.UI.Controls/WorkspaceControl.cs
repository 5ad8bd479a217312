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
        public global::System.Windows.Forms.TreeNode[] SelectedNodes { get { return WorkspaceTree.SelectedNodes; } }
    }
}
