/*
 * Workspace action that opens the iServer scene loading dialog; it is enabled only when the single
 * selected workspace tree node is the workspace node itself.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    internal class _CtrlActionLoadIServerScene : CtrlAction
    {
        public _CtrlActionLoadIServerScene()
        {
        }

        public override void Run()
        {
            try
            {
                // Records the function use before showing the dialog modally; a failure writes
                // only the stack trace to the output.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceManage_Iserver_ShowIserverScene);
                _FormLoadIServerScene frmLoadIServerScene = new _FormLoadIServerScene();
                frmLoadIServerScene.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                SuperMap.UI.WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // With nothing selected, reading the first selected node throws; the catch logs
                // the stack trace and the action stays disabled.
                SuperMap.UI.WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                result = workspaceControl.SelectedNodes.Length == 1 && node.NodeType == WorkspaceTreeNodeDataType.Workspace;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
