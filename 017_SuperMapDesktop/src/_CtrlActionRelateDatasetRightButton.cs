/*
 * Layer-tree right-click command that lets the user pick a different dataset for the selected
 * layer. Run shows _FormRelateDataset seeded with the layer's dataset. On OK it swaps in the
 * chosen dataset while keeping the caption and refreshes theme fields for vector data. It also
 * handles child datasets: a layer that had no dataset gets an extra layer for the child, and when
 * both the old and new datasets have children, layers on the old child are moved to the new one.
 * Progress is reported through the UserInfoManage Function calls for FunctionID.RelateDataset.
 * Enable limits the command to one selected node whose active layer is neither a chart layer nor
 * built on a child dataset.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRelateDatasetRightButton : CtrlAction
    {
        public _CtrlActionRelateDatasetRightButton()
        {
        }

        public _CtrlActionRelateDatasetRightButton(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // FunctionRun is recorded even if the dialog is later cancelled; only OK with a
                // dataset reaches FunctionStart.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RelateDataset);
                Desktop.UI.LayersControlManager layerManager = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                if (layerManager != null)
                {
                    // The layer comes from the tree's selected node; a node that is not a
                    // LayersTreeNodeBase throws into the outer catch.
                    Layer layer = ((LayersTreeNodeBase)layerManager.LayersTree.SelectedNode).GetData() as Layer;
                    List<Layer> layerList = null;
                    layerList = CommonToolkit.MapWrap.GetLayers(layerManager.Map);
                    // No active form or an empty layer list ends the command silently.
                    if (Application.ActiveForm != null && layerList != null && layerList.Count > 0)
                    {
                        _FormRelateDataset form = new _FormRelateDataset();
                        form.Dataset = layer.Dataset;
                        // Kept to decide below whether the layer had a dataset before and which
                        // child dataset to retarget.
                        Dataset oldDataset = layer.Dataset;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            if (form.Dataset != null)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.RelateDataset);
                                // The caption is saved before the dataset assignment and restored
                                // after it, so the layer keeps its displayed name.
                                string caption = layer.Caption;
                                layer.Dataset = form.Dataset;

                                layer.Caption = caption;

                                // Theme fields are refreshed only when the layer has a theme and
                                // the new dataset is vector.
                                Theme theme = layer.Theme;
                                DatasetVector dataset = form.Dataset as DatasetVector;
                                if (theme != null && dataset != null)
                                {
                                    _ThemeToolkit.UpdateDatasetFields(layer, dataset);
                                }

                                // Case one: the layer had no dataset before and the new vector
                                // dataset has a child, so a layer for the child is added.
                                if (oldDataset == null && form.Dataset is DatasetVector && ((DatasetVector)form.Dataset).ChildDataset != null)
                                {
                                    LayerGroup parent = layer.ParentGroup;
                                    DatasetVector childDataset = ((DatasetVector)form.Dataset).ChildDataset;
                                    if (parent != null)
                                    {
                                        Layer childDatasetLayer = CommonToolkit.MapWrap.AddDatasetToMap(layerManager.Map, childDataset, false);
                                        // Inserting at the layer's current index puts the child
                                        // layer at that position and moves the layer one index on,
                                        // for example from 3 to 4.
                                        parent.Insert(parent.IndexOf(layer), childDatasetLayer);
                                    }
                                    else
                                    {
                                        // Outside a group, the child dataset goes straight into
                                        // the map's layer collection at the same index.
                                        layerManager.Map.Layers.Insert(layerManager.Map.Layers.IndexOf(layer), childDataset);
                                    }
                                }
                                //关联前后的数据集都有附属数据集时，把使用原附属数据集的图层改为使用新的附属数据集
                                else if (oldDataset != null && form.Dataset is DatasetVector && ((DatasetVector)form.Dataset).ChildDataset != null)
                                {
                                    // Layers are matched by dataset reference against the old
                                    // dataset's child.
                                    Dataset childDataset = ((DatasetVector)oldDataset).ChildDataset;
                                    foreach (Layer tempLayer in layerList)
                                    {
                                        if (tempLayer.Dataset == childDataset)
                                        {
                                            tempLayer.Dataset = ((DatasetVector)form.Dataset).ChildDataset;
                                        }
                                    }
                                }
                                // The map is zoomed to its full extent after every successful
                                // relate, not only after the first.
                                layerManager.Map.ViewEntire();
                                layerManager.Map.Refresh();
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.RelateDataset);
                            }
                            else
                            {
                                // OK with no dataset chosen is recorded as a failed run.
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.RelateDataset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error in the sequence is logged under RelateDataset, and the steps after it
                // are skipped.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RelateDataset);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                SuperMap.UI.LayersTree layersTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Requires a map form and exactly one selected tree node; any exception, such as
                // an empty ActiveLayers, leaves the command disabled.
                if (formMap != null && layersTree.SelectedNodes.Length == 1)
                {
                    enable = true;
                    // A vector dataset that has a ParentDataset is itself a child dataset, and the
                    // command refuses it.
                    if (formMap.ActiveLayers[0].Dataset != null)
                    {
                        DatasetVector datasetVector = formMap.ActiveLayers[0].Dataset as DatasetVector;
                        if (datasetVector!=null && datasetVector.ParentDataset!=null)
                        {
                            enable = false;
                        }
                    }
                    // Chart layers are excluded even when their dataset would qualify.
                    if (formMap.ActiveLayers[0] is LayerChart)
                    {
                        enable = false;
                    }
                }
            }
            catch
            { }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // Never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
