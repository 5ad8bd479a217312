/*
 * Sorts the layout nodes of the workspace tree alphabetically by their display text.
 * _LayoutNameCompare orders two nodes by calling string CompareTo on their Text.
 * _CtrlActionLayoutSortName.Run passes a new comparer and the tree's layouts node to SortNodes,
 * and reports the function's run, start and success around that call. Enable makes the command
 * available only when the layouts node exists and is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _LayoutNameCompare : IComparer<WorkspaceTreeNodeBase>
    {
        #region IComparer 成员

        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            int nReturn = 0;
            try
            {
                // Comparison goes character by character, so "Layout10" sorts before "Layout2". If
                // y's text is null the result is positive. If x's text is null the call throws,
                // the error is logged, and 0 is returned, so the pair counts as equal.
                nReturn = x.Text.CompareTo(y.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return nReturn;
        }

        #endregion
    }

    /// <summary>
    /// Layout 窗口集合节点排序（以名称排序）CtrlAction
    /// </summary>
    internal class _CtrlActionLayoutSortName : CtrlAction
    {
        public _CtrlActionLayoutSortName()
        {
        }

        /// <summary>
        /// 按名称排序 Layout 窗口集合节点
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutSortByNameFuncId);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSortByNameFuncId);

                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                workspaceControl.WorkspaceTree.SortNodes(workspaceControl.WorkspaceTree.LayoutsNode, new _LayoutNameCompare());

                // Success is reported only when the sort finishes without an exception; failures
                // go to the output tagged with the function ID.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSortByNameFuncId);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSortByNameFuncId);
            }
        }

        /// <summary>
        /// Layout 窗口集合节点排序（以名称排序）有效性
        /// </summary>
        /// <returns>bool 是否可用</returns>
        public override bool Enable()
        {
            // Stays false if the workspace manager or tree lookup throws.
            bool bReturn = false;

            try
            {
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.WorkspaceTree.LayoutsNode != null)
                {
                    bReturn = workspaceControl.WorkspaceTree.LayoutsNode.IsVisible;
                }
            }
            catch
            {
            }

            return bReturn;
        }
    }
}
