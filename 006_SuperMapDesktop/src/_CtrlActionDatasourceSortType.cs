/*
 * Reorders the datasource nodes of the workspace tree by engine type, then by alias, through
 * _DatasourceTypeCompare. The step is tracked by the user-info manager under DatasourceSortType.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据源按类型排序
    /// </summary>
    class _CtrlActionDatasourceSortType : _CtrlActionDatasourceSort
    {
        public _CtrlActionDatasourceSortType()
        {

        }

        public override void Run()
        {
            try
            {
                // The run is counted before the control lookup. A null control skips both
                // FunctionStart and FunctionSuccess and logs nothing.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasourceSortType);
                SuperMap.UI.WorkspaceControl control = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (control != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasourceSortType);
                    SuperMap.UI.WorkspaceTreeNodeBase baseNode = control.WorkspaceTree.DatasourcesNode;
                    // The comparer logs any pair it cannot compare and returns 0 for it, so
                    // SortNodes treats that pair as equal.
                    control.WorkspaceTree.SortNodes(baseNode, new _DatasourceTypeCompare());
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasourceSortType);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.DatasourceSortType);
            }
        }
    }
}
