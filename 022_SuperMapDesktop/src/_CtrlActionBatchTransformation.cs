/*
 * Opens the batch transformation dialog, filled in advance with the datasets selected in the
 * workspace tree. Run reads the tree's current selection and uses the type of the first selected
 * node to decide how every selected node is read. Datasource nodes contribute each of their
 * datasets, while vector, image and grid dataset nodes contribute themselves. Every candidate
 * passes through IsAvailableTransformationDataset. Enable turns the command on only while the
 * workspace holds at least one datasource that is not read-only.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionBatchTransformation : CtrlAction
    {
        public _CtrlActionBatchTransformation()
        { 
        }

        public _CtrlActionBatchTransformation(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormBatchTransformation formBatchTransformation = new _FormBatchTransformation();
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControlManager = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.WorkspaceControlManager)].Control as SuperMap.Desktop.UI.WorkspaceControlManager;
                TreeNode[] selectedNodes = workspaceControlManager.WorkspaceTree.SelectedNodes;
                int selectedNodesCount = selectedNodes.Length;
                // With nothing selected, Datasets is left unassigned and the dialog still opens.
                if (selectedNodesCount != 0)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase treeNode = selectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    SuperMap.UI.WorkspaceTreeNodeDataType treeNodeDataType = treeNode.NodeType;
                    List<Dataset> datasetList = new List<Dataset>();

                    // Only the first node's type is checked; the remaining selected nodes are read
                    // the same way.
                    if (treeNodeDataType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                    {
                        treeNode.GetData();

                        for (int i = 0; i < selectedNodesCount; i++)
                        {
                            Datasource dataSource = (selectedNodes[i] as SuperMap.UI.WorkspaceTreeNodeBase).GetData() as Datasource;

                            for (int j = 0; j < dataSource.Datasets.Count; j++)
                            {
                                Dataset dataset = dataSource.Datasets[j];

                                // Datasets of excluded types are skipped rather than reported.
                                if (IsAvailableTransformationDataset(dataset))
                                {
                                    datasetList.Add(dataset);
                                }
                            }
                        }
                    }
                    else if (treeNodeDataType == SuperMap.UI.WorkspaceTreeNodeDataType.VectorDataset || treeNodeDataType == SuperMap.UI.WorkspaceTreeNodeDataType.ImageDataset
                        || treeNodeDataType == SuperMap.UI.WorkspaceTreeNodeDataType.GridDataset)
                    {
                        for (int i = 0; i < selectedNodesCount; i++)
                        {
                            Dataset dataset = (selectedNodes[i] as SuperMap.UI.WorkspaceTreeNodeBase).GetData() as Dataset;

                            if (IsAvailableTransformationDataset(dataset))
                            {
                                datasetList.Add(dataset);
                            }
                        }
                    }

                    // If the first node is neither a datasource nor one of the three dataset
                    // kinds, an empty array is assigned here.
                    formBatchTransformation.Datasets = datasetList.ToArray();
                }

                // The dialog is modal, so Run returns only after it closes; any exception while
                // building or showing it ends Run without output.
                formBatchTransformation.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }

        private bool IsAvailableTransformationDataset(Dataset dataset)
        {
            bool bvalidDataset = false;

            // LineM, link table, tabular and topology datasets are excluded; every other type
            // counts as transformable.
            switch (dataset.Type)
            { 
                case DatasetType.LineM:
                case DatasetType.LinkTable:
                case DatasetType.Tabular:
                case DatasetType.Topology:
                    break;
                
                default:
                    bvalidDataset = true;
                    break;
            }

            return bvalidDataset;
        }

        public override bool Enable()
        {
            bool enabled = false;

            try
            {
                if (Application.ActiveDatasets.Length >= 0)
                {
                    // Scans datasources in order and stops at the first writable one; an exception
                    // while reading them leaves the command disabled.
                    for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                    {
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];

                        if (datasource.IsReadOnly == false)
                        {
                            enabled = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return enabled;
        }
    }
}
