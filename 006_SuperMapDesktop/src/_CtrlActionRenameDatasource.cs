/*
 * Starts an in-place rename of a datasource node in the workspace tree. Enable requires exactly
 * one active datasource and a first selected tree node whose data is a Datasource. Run re-checks
 * Enable and confirms the node type. It then turns on label editing and starts editing that node's
 * label. Errors from Run are written to the output window under the DataView function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重命名数据源
    /// </summary>
    class _CtrlActionRenameDatasource : CtrlAction
    {
        public _CtrlActionRenameDatasource()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataView);

                SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
                // Calling Enable again here means a run triggered while the selection has changed
                // does nothing unless the conditions still hold.
                if (manager != null && Enable())
                {
                    SuperMap.UI.WorkspaceTreeNodeBase currentNode = manager.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    if (currentNode.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                    {//可编辑数据集进行编辑
                        // Label editing is switched on for the whole tree before BeginEdit, so the
                        // node's label can actually enter edit mode.
                        manager.WorkspaceTree.LabelEdit = true;
                        currentNode.BeginEdit();
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.DataView);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                if (Application.ActiveDatasources.Length == 1)
                {
                    SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
                    SuperMap.UI.WorkspaceTreeNodeBase currentNode = manager.WorkspaceTree.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    // A node whose data is not a Datasource leaves the action disabled. An empty
                    // selection that makes the index or cast throw does the same.
                    Datasource datasource = currentNode.GetData() as Datasource;
                    if (datasource != null)
                    {
                        enable = true;
                    }
                }
            }
            catch 
            {

            }

            return enable;
        }
    }

}
