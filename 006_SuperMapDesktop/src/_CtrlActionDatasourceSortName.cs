/*
 * Reorders the datasource nodes of the workspace tree by alias using _DatasourceNameCompare. Each
 * step is reported to the user-info manager under the DatasourceSortType function id.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据源按名字排序
    /// </summary>
    class _CtrlActionDatasourceSortName : _CtrlActionDatasourceSort
    {
        public _CtrlActionDatasourceSortName()
        {

        }

        public override void Run()
        {
            try
            {
                // FunctionRun is recorded even when no workspace control exists. FunctionStart and
                // FunctionSuccess are recorded only once the control is found, and only after the
                // sort has finished.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasourceSortType);
                SuperMap.UI.WorkspaceControl control = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (control != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasourceSortType);
                    SuperMap.UI.WorkspaceTreeNodeBase baseNode = control.WorkspaceTree.DatasourcesNode;
                    control.WorkspaceTree.SortNodes(baseNode, new _DatasourceNameCompare());
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasourceSortType);
                }
            }
            catch (Exception e)   
            {
                // An exception from the lookup or the sort is logged under the same function id,
                // and FunctionSuccess is not reached.
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.DatasourceSortType);
            }
        }
    }
}
