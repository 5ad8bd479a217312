/*
 * Sorts the dataset children of selected datasource nodes in the workspace tree, either by data
 * size or by position within the datasource. Both menu actions derive from a base whose Enable
 * allows them only when the first selected node is a datasource. Each Run walks every selected
 * node and passes each datasource node, with a fresh comparer, to WorkspaceTree.SortNodes. Both
 * comparers first separate nodes into coarse groups and only then apply a finer key. Both log any
 * exception and return the result reached so far instead of throwing out of the sort.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Orders nodes first by the rank that _Toolkit.TypeIndexOfDataset gives their data, then by
    /// size within one rank.
    /// </summary>
    internal class _DatasetRecordsCountCompare : IComparer<WorkspaceTreeNodeBase>
    {

        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            int compareResult = 0;
            try
            {
                object xData = x.GetData();
                object yData = y.GetData();
                // Group nodes are compared by their DatasetGroup and every other node by its data
                // as a Dataset, which becomes null when the data is not a Dataset.
                if (x.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                {
                    xData = (x as WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                }
                else
                {
                    xData = x.GetData() as Dataset;
                }

                if (y.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                {
                    yData = (y as WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                }
                else
                {
                    yData = y.GetData() as Dataset;
                }

                compareResult = _Toolkit.TypeIndexOfDataset(xData) - _Toolkit.TypeIndexOfDataset(yData);
                // The size key applies only between distinct nodes of equal rank, so a node
                // compared with itself stays 0. The branch is chosen by x's type alone, and y is
                // read through the same type on the strength of the equal rank.
                if (compareResult == 0 && x != y)
                {
                    if (xData is DatasetVector)
                    {
                        int xCount = (xData as DatasetVector).RecordCount;
                        int yCount = (yData as DatasetVector).RecordCount;
                        // Example: 10 and 25 records give -15, so the 10-record dataset orders
                        // first under the IComparer contract.
                        compareResult = xCount - yCount;
                    }
                    else if (xData is DatasetGrid)
                    {
                        // Raster size is the cell count, width times height, so a 100 by 50 grid
                        // counts 5000.
                        int xCount = (xData as DatasetGrid).Width * (xData as DatasetGrid).Height;
                        int yCount = (yData as DatasetGrid).Width * (yData as DatasetGrid).Height;
                        compareResult = xCount - yCount;
                    }
                    else if (xData is DatasetImage)
                    {
                        int xCount = (xData as DatasetImage).Width * (xData as DatasetImage).Height;
                        int yCount = (yData as DatasetImage).Width * (yData as DatasetImage).Height;
                        compareResult = xCount - yCount;
                    }
                    else if (xData is DatasetImageCollection)
                    {
                        int xCount = (xData as DatasetImageCollection).Count;
                        int yCount = (yData as DatasetImageCollection).Count;
                        compareResult = xCount - yCount;
                    }
                    else if (xData is DatasetGroup)
                    {
                        // Groups compare by the number of members they hold.
                        int xCount = (xData as DatasetGroup).Count;
                        int yCount = (yData as DatasetGroup).Count;
                        compareResult = xCount - yCount;
                    }
                }
            }
            catch (Exception ex)
            {
                // After a logged exception the result stays what it was when thrown: 0, or the
                // rank difference if the size step failed.
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
                
            }
           
            return compareResult;
        }
    }

    internal class _CtrlActionDatasetSort : CtrlAction
    {
        public _CtrlActionDatasetSort()
        {
        }

        /// <summary>
        /// The base action does nothing when run; the derived actions supply the sorting.
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// Shared by both sort actions: true only when the first selected node is a datasource, and
        /// false if reading the selection throws.
        /// </summary>
        public override bool Enable()
        { 
            bool enable = false;

            try
            {
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                    enable = (workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Datasource;
                }
            }
            catch
            { 
                
            }

            return enable;
        }
    }

    internal class _CtrlActionDatasetSortRecordsCount : _CtrlActionDatasetSort
    {
        public _CtrlActionDatasetSortRecordsCount()
        {
        }

        public override void Run()
        {
            try
            {
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                    // Each selected datasource is sorted separately and other selected nodes are
                    // skipped. An exception, such as a selected node that is not a
                    // WorkspaceTreeNodeBase, ends the loop and leaves later datasources unsorted.
                    for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                    {
                        WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[i] as WorkspaceTreeNodeBase;
                        if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                        {
                            workspaceControl.WorkspaceTree.SortNodes(node, new _DatasetRecordsCountCompare());
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Orders datasets ahead of dataset groups, then orders each kind by the index _Toolkit reports
    /// for it.
    /// </summary>
    internal class _DatasetCreateIndexCompare : IComparer<WorkspaceTreeNodeBase>
    {

        public int Compare(WorkspaceTreeNodeBase x, WorkspaceTreeNodeBase y)
        {
            int compareResult = 0;
            try
            {
                int xIndex = -1;
                int yIndex = -1;
                object xData=null;
                object yData=null;
                if (x.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                {
                    xData = (x as WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    // Groups get int.MaxValue so they sort after datasets, whose key is the
                    // smaller dataset count of their datasource. Example: with 5 datasets, a
                    // dataset against a group gives 5 - 2147483647 = -2147483642, which is
                    // negative and does not overflow.
                    xIndex = int.MaxValue;
                   
                }
                else
                {
                    // If the node data is not a Dataset, the next line throws, and because the
                    // exception is caught the result stays 0.
                    xData = x.GetData() as Dataset;
                    Datasets datasets = (xData as Dataset).Datasource.Datasets;
                    xIndex = datasets.Count;
                }

                if (y.NodeType == WorkspaceTreeNodeDataType.DatasetGroup)
                {
                    yData = (y as WorkspaceTreeNodeDatasetGroup).DatasetGroup;
                    yIndex = int.MaxValue;
                }
                else
                {
                    yData = y.GetData() as Dataset;
                    Datasets datasets = (yData as Dataset).Datasource.Datasets;
                    yIndex = datasets.Count;
                }
                compareResult = xIndex - yIndex;
                // Under one datasource node every dataset child gets the same count, so equal keys
                // mean the same kind. The coarse keys are then replaced by each item's index,
                // while identical data objects keep equal keys and compare as 0.
                if (xData != yData&  compareResult == 0)
                {
                    if ((xData is Dataset))
                    {

                        yIndex = _Toolkit.IndexOfDataset(yData as Dataset);
                        xIndex = _Toolkit.IndexOfDataset(xData as Dataset);
                    }
                    else if (xData is DatasetGroup)
                    {
                        xIndex = _Toolkit.IndexOfDatasetGroup(xData as DatasetGroup);
                        yIndex = _Toolkit.IndexOfDatasetGroup(yData as DatasetGroup);
                    }
                }
                // The result comes from whichever keys are current: the coarse keys if they
                // differed, otherwise the indexes.
                compareResult = xIndex - yIndex;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }

            return compareResult;
        }
    }

    internal class _CtrlActionDatasetSortCreateIndex:_CtrlActionDatasetSort
    {
        public _CtrlActionDatasetSortCreateIndex()
        {
        }

        public override void Run()
        {
            try
            {
                // FunctionRun is recorded on every run, while FunctionStart and FunctionSuccess
                // bracket only runs that have a selection. An exception skips FunctionSuccess and
                // is reported with the same function ID.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasetSortCreateIndex);
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasetSortCreateIndex);
                   
                    for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                    {
                        WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[i] as WorkspaceTreeNodeBase;
                        if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                        {
                            workspaceControl.WorkspaceTree.SortNodes(node, new _DatasetCreateIndexCompare());
                        }
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasetSortCreateIndex);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetSortCreateIndex);
            }
        }
    }
}
