// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeWorkspace: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeWorkspace : WorkspaceTreeNodeBase
    {
        public event WorkspaceRenamedEventHandler WorkspaceRenamed;

        public WorkspaceTreeNodeWorkspace(Workspace workspace)
            : base(GetCaption(workspace), workspace, WorkspaceTreeNodeDataType.Workspace)
        {
        }

        public Workspace Workspace
        {
            get { return GetData() as Workspace; }
        }

        public override void UpdateNodeText()
        {
            string oldName = this.Text;
            this.Text = GetCaption(Workspace);
            if (oldName != this.Text && WorkspaceRenamed != null)
            {
                WorkspaceRenamed(this, new WorkspaceRenamedEventArgs(oldName, this.Text));
            }
        }

        private static string GetCaption(Workspace workspace)
        {
            string caption = null;
            if (workspace != null && workspace.ConnectionInfo != null && !string.IsNullOrEmpty(workspace.ConnectionInfo.Server))
            {
                caption = System.IO.Path.GetFileNameWithoutExtension(workspace.ConnectionInfo.Server);
            }
            return string.IsNullOrEmpty(caption) ? global::SuperMap.UI.Controls.Properties.Resources.String_Workspace : caption;
        }
    }
}
