/*
 * Sorts workspace tree nodes by name. _SceneNameCompare orders nodes by their Name text, and
 * _CtrlActionSceneSortName hands it to the workspace tree together with the first selected node.
 * The command is enabled once the workspace holds at least one scene, and FunctionSuccess is
 * recorded only if SortNodes returns without throwing.
 */
using System;
using System.Collections.Generic;

using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _SceneNameCompare : IComparer<WorkspaceTreeNodeBase>
    {
        #region IComparer<WorkspaceTreeNodeBase> 成员

        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            int result = 0;
            try
            {
                // Uses string.CompareTo, which is culture-sensitive. If x or its Name is null, the
                // exception is logged and the pair is reported as equal (0), while a null y.Name
                // sorts before x.
                result = x.Name.CompareTo(y.Name);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #endregion
    }

    /// <summary>
    /// 场景排序
    /// </summary>
    internal class _CtrlActionSceneSortName : CtrlAction
    {
        public _CtrlActionSceneSortName()
            : base()
        { }


        /// <summary>
        /// 执行场景按名称排序动作
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneSortByName);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneSortByName);
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();

                // With no selected node, indexing SelectedNodes[0] throws and the sort is skipped;
                // a selected node that is not a WorkspaceTreeNodeBase is passed on as null.
                workspaceControl.WorkspaceTree.SortNodes(workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase, new _SceneNameCompare());
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneSortByName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneSortByName);
            }
        }

        /// <summary>
        /// 判断场景按名称排序动作是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveApplication.Workspace.Scenes.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
                // do nothing
            }
            return enable;
        }
    }
}
