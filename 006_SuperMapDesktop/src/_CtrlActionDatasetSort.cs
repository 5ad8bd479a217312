/*
 * Sorts workspace tree nodes either by dataset type or by dataset name. Each Run action takes the
 * workspace control's selected nodes and, for each one whose NodeType is DatasetNode, passes it
 * with a new comparer to WorkspaceTree.SortNodes. Both comparers accept dataset nodes and dataset
 * group nodes: they read a group node's DatasetGroup and a dataset node's GetData() result. Both
 * comparers log any exception thrown during a comparison and return 0, so that pair counts as
 * equal. Every Run reports FunctionRun under DataViewDatasetSort, and reports FunctionStart and
 * FunctionSuccess only when something is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集类型排序比较子类
    /// </summary>
    internal class _DatasetTypeCompare : IComparer<WorkspaceTreeNodeBase>
    {

        #region IComparable 成员
        /// <summary>
        /// 比较函数
        /// </summary>
        /// <param name="x">数据集或数据集组节点对象</param>
        /// <param name="y">数据集或数据集组节点对象</param>
        /// <returns>比较后的结果</returns>
        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            int result = 0;

            try
            {
                object objA = null;
                object objB = null;

                // The sort key for each node is the dataset's type as an int, or int.MaxValue for
                // a group; -1 is only a starting value.
                int typeA = -1; //表示没有类型 Default
                int typeB = -1;

                if (x.NodeType == WorkspaceTreeNodeDataType.DatasetGroupNode)
                {
                    objA = (x as SuperMap.UI.WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    // A group takes int.MaxValue, the largest int, so against a dataset whose type
                    // value is non-negative the difference is positive and the group sorts after
                    // it.
                    typeA = int.MaxValue;
                }
                else
                {
                    objA = ((SuperMap.UI.TreeNodeBase)x).GetData();
                    // If GetData() returns something other than a Dataset, the as-cast yields null
                    // and reading Type throws, which the catch turns into 0.
                    typeA = (int)(objA as SuperMap.Data.Dataset).Type;
                }

                if (y.NodeType == WorkspaceTreeNodeDataType.DatasetGroupNode)
                {
                    objB = (y as SuperMap.UI.WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    typeB = int.MaxValue;
                }
                else
                {
                    objB = ((SuperMap.UI.TreeNodeBase)y).GetData();
                    typeB = (int)(objB as SuperMap.Data.Dataset).Type;
                }

                // A negative result puts x first and a positive one puts y first; for example,
                // keys 3 and 5 give -2, so x comes first.
                result = typeA - typeB;

                // Equal keys mean both nodes are groups or both are datasets of one type, and the
                // tie is broken by the indexes that _Toolkit reports. The x != y test is a
                // reference check, so a node compared with itself skips the lookups.
                if (result == 0 && x != y)
                {
                    int indexA = -1;
                    int indexB = -1;
                    if (objA is Dataset)
                    {
                        indexA = _Toolkit.IndexOfDataset(objA as Dataset);
                        indexB = _Toolkit.IndexOfDataset(objB as Dataset);
                    }
                    else if (objA is DatasetGroup)
                    {
                        indexA = _Toolkit.IndexOfDatasetGroup(objA as DatasetGroup);
                        indexB = _Toolkit.IndexOfDatasetGroup(objB as DatasetGroup);
                    }
                    // For example, two datasets of one type at indexes 3 and 1 give 2, so the one
                    // at index 1 sorts first.
                    result = indexA - indexB;
                }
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
    /// 数据集类型排序菜单类
    /// </summary>
    internal class _CtrlActionDatasetSortType : _CtrlActionDatasetSort
    {
        public _CtrlActionDatasetSortType()
        { }

        public override void Run()
        {
            try
            {
                // FunctionRun is reported on every click, before the selection is checked.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataViewDatasetSort);

                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // With no workspace control or an empty selection, nothing is sorted and neither
                // FunctionStart nor FunctionSuccess is reported.
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DataViewDatasetSort);
                    for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                    {
                        // 单个节点数据类型为数据集节点时
                        WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[i] as WorkspaceTreeNodeBase;
                        // Only dataset nodes start a sort; selected group nodes and other nodes
                        // are skipped.
                        if (node.NodeType == WorkspaceTreeNodeDataType.DatasetNode)
                        {
                            // The comparer has no fields, so creating one per node behaves the
                            // same as sharing one.
                            workspaceControl.WorkspaceTree.SortNodes(node, new _DatasetTypeCompare());
                        }
                    }
                    // This is reached only when the loop finishes without throwing; otherwise the
                    // catch reports the exception under the same function ID.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataViewDatasetSort);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataViewDatasetSort);
            }
        }

    }

    /// <summary>
    /// 数据集名称排序比较子类
    /// </summary>
    internal class _DatasetNameCompare : IComparer<WorkspaceTreeNodeBase>
    {

        #region IComparable 成员
        /// <summary>
        /// 比较函数
        /// </summary>
        /// <param name="x">数据集或数据集组节点对象</param>
        /// <param name="y">数据集或数据集组节点对象</param>
        /// <returns>比较后的结果</returns>
        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            // This is assigned only at the final CompareTo, so any earlier exception, such as a
            // node whose data is not a Dataset, leaves it at 0.
            int result = 0;

            try
            {
                string strNameA = string.Empty;
                string strNameB = string.Empty;

                if (x.NodeType == WorkspaceTreeNodeDataType.DatasetGroupNode)
                {
                    DatasetGroup datasetGroup = (x as SuperMap.UI.WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    strNameA = datasetGroup.Name;
                }
                else
                {
                    Dataset dataset = ((SuperMap.UI.TreeNodeBase)x).GetData() as Dataset;
                    strNameA = dataset.Name;
                }

                if (y.NodeType == WorkspaceTreeNodeDataType.DatasetGroupNode)
                {
                    DatasetGroup datasetGroup = (y as SuperMap.UI.WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    strNameB = datasetGroup.Name;
                }
                else
                {
                    Dataset dataset = ((SuperMap.UI.TreeNodeBase)y).GetData() as Dataset;
                    strNameB = dataset.Name;
                }

                // string.CompareTo uses the current culture, not ordinal order. Under an English
                // culture "rivers" sorts before "Roads", while ordinal order would put "Roads"
                // first because 'R' is below 'r'. Equal names return 0 with no index tie-break.
                result = strNameA.CompareTo(strNameB);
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
    /// 数据集名称排序菜单类
    /// </summary>
    internal class _CtrlActionDatasetSortName : _CtrlActionDatasetSort
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionDatasetSortName()
        { }

        /// <summary>
        /// 执行处理
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataViewDatasetSort);

                SuperMap.UI.WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                   Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DataViewDatasetSort);

                    for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                    {
                        // 单个节点数据类型为数据集节点时
                        SuperMap.UI.WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[i] as SuperMap.UI.WorkspaceTreeNodeBase;
                        if (node.NodeType == WorkspaceTreeNodeDataType.DatasetNode)
                        {
                            // The flow matches the type action; only the comparer differs.
                            workspaceControl.WorkspaceTree.SortNodes(node, new _DatasetNameCompare());
                        }
                        
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataViewDatasetSort);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataViewDatasetSort);
            }

        }

    }
}
