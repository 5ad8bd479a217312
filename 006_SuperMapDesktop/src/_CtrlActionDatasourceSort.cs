/*
 * Sorts the datasource nodes of the workspace tree by the order of the datasources in the
 * workspace's Datasources collection. The comparer maps each tree node to its Datasource and
 * compares their collection indexes, looked up by alias. The open-index action hands that comparer
 * to the tree's SortNodes for the datasources node. The base sort action has an empty Run and is
 * enabled only when more than one datasource is open; the derived action inherits that check.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _DatasourceOpenIndexCompare : IComparer<WorkspaceTreeNodeBase>
    {
        #region IComparer<WorkspaceTreeNodeBase> 成员

        /// <summary>
        /// Returns the difference of the two collection indexes. For example, X at index 2 and Y at
        /// index 0 give 2, so X sorts after Y. If a node's data is not a Datasource, reading Alias
        /// throws; the error is logged and 0 is returned, so the pair is treated as equal.
        /// </summary>
        public int Compare(WorkspaceTreeNodeBase nodeX, WorkspaceTreeNodeBase nodeY)
        {
            int result = 0;
            try
            {
                Datasource datasourceX = (nodeX as WorkspaceTreeNodeBase).GetData() as Datasource;
                Datasource datasourceY = (nodeY as WorkspaceTreeNodeBase).GetData() as Datasource;
                int intIndexX = Application.ActiveApplication.Workspace.Datasources.IndexOf(datasourceX.Alias);
                int intIndexY = Application.ActiveApplication.Workspace.Datasources.IndexOf(datasourceY.Alias);
                result = intIndexX - intIndexY;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #endregion IComparer<WorkspaceTreeNodeBase> 成员
    }

    internal class _CtrlActionDatasourceSort : CtrlAction
    {
        public _CtrlActionDatasourceSort()
        {
        }

        #region CtrlAction 成员

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // With zero or one datasource there is nothing to reorder, so the command stays
                // disabled.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 1)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

        #endregion CtrlAction 成员
    }

    internal class _CtrlActionDatasourceSortOpenIndex : _CtrlActionDatasourceSort
    {
        public _CtrlActionDatasourceSortOpenIndex()
        {
        }

        #region CtrlAction 成员

        public override void Run()
        {
            try
            {
                // The run is recorded even when no workspace manager is found. The start and
                // success records wrap only the actual sort.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionDatasourceSortOpenIndex);
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CtrlActionDatasourceSortOpenIndex);
                    WorkspaceTreeNodeBase treeNode = workspaceManager.WorkspaceTree.DatasourcesNode;
                    workspaceManager.WorkspaceTree.SortNodes(treeNode, new _DatasourceOpenIndexCompare());
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CtrlActionDatasourceSortOpenIndex);
                }
            }
            catch (System.Exception ex)
            {
                // A failure is logged with the function ID, so the usage record shows the sort did
                // not succeed.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionDatasourceSortOpenIndex);
            }
        }

        #endregion CtrlAction 成员
    }
}
