using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayoutRename : CtrlAction
    {
        public _CtrlActionLayoutRename()
        {
            // The field keeps this handler reachable for as long as the action lives. The
            // workspace is given only the weak wrapper.
            WeakWorkspaceOpenedDelegate += new WorkspaceOpenedEventHandler(Workspace_Opened);
            WeakWorkspaceOpenedEventHandler weakHandler = new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate);
            // Tells the wrapper how to detach itself from Workspace.Opened.
            weakHandler.RemoveDelegateCode = weakEventHandler => Application.ActiveApplication.Workspace.Opened -= weakEventHandler;
            Application.ActiveApplication.Workspace.Opened += (WorkspaceOpenedEventHandler)weakHandler;
        }
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;

        void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Rename);
                WorkspaceControlManager workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                if (node.NodeType == WorkspaceTreeNodeDataType.Layout)
                {
                    // TreeNode.BeginEdit throws unless the tree's LabelEdit is true, so it is
                    // switched on first.
                    workspaceControl.WorkspaceTree.LabelEdit = true;
                    node.BeginEdit();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Rename);
            }
        }

        public override bool Enable()
        {
            var enable = false;
            try
            {
                SuperMap.UI.WorkspaceControl workspaceContrl = UI.CommonToolkit.GetWorkspaceManager();
                // Exactly one selected layout node is required; Run edits only the first selected
                // node.
                if (workspaceContrl.SelectedNodes.Length == 1)
                {
                    enable = ((workspaceContrl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Layout);
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
