/*
 * Starts in-place renaming of the map node selected in the workspace tree by switching on label
 * editing and putting that node into edit mode. Enable allows this only for exactly one selected
 * map node, and Check always reports the command as unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionWorkspaceMapRename : CtrlAction
    {
        public _CtrlActionWorkspaceMapRename()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapShortcutMenuWorkspaceMapRename);

                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                WorkspaceTreeNodeBase selectedNode = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                // Label editing is enabled on the tree before BeginEdit, so the node can enter
                // edit mode.
                workspaceControl.WorkspaceTree.LabelEdit = true;
                selectedNode.BeginEdit();
            }
            catch (Exception ex)
            {
                // A failure, such as no selected node, is written to the output as a stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool isEnabled = false;

            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    // Only a single map node enables the command; a missing workspace
                    // control or node falls to the catch and stays disabled.
                    isEnabled = (workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Map;
                }
            }
            catch
            {

            }

            return isEnabled;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // The command is not a toggle, so it never shows a checked state.
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
