/*
 * Adds datasets to a map window, either to the current map (from the ribbon command) or to a newly
 * created map (when datasets are dragged from the workspace tree). Each entry point feeds one core
 * Run overload, which goes through these steps. It names the map if the map has no name. It sorts
 * the datasets with this class acting as comparer. It adds vector, network and topology data at
 * once. It builds pyramids for rasters that need them before adding the rasters. Last, it fits the
 * view to the whole map or refreshes it. The drag handler is static and reaches the instance
 * through the static m_current field, so the most recently constructed instance serves every drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

using WindowsControl = System.Windows.Forms.Control;

namespace SuperMap.Desktop
{
    class _CtrlActionDatasetAddToCurrentMap : CtrlAction, IComparer<Dataset>, IDisposable
    {
        /// <summary>
        /// Ordering weight per dataset type used by Compare; WMS and Tabular share 120, so they
        /// compare as equal.
        /// </summary>
        private Dictionary<DatasetType, int> m_datasetTypeOrder;

        /// <summary>
        /// Last constructed instance; the static drag handler calls Run on it and cannot work
        /// before any instance exists.
        /// </summary>
        private static _CtrlActionDatasetAddToCurrentMap m_current;

        public _CtrlActionDatasetAddToCurrentMap()
            : base()
        {
            m_datasetTypeOrder = new Dictionary<DatasetType, int>();
            // Example of the weights in use: Region (60) and Point (10) compare as 10 - 60 = -50
            // when x is Point and y is Region, so Region sorts before Point and Text (0) sorts
            // last.
            m_datasetTypeOrder.Add(DatasetType.Text, 0);
            m_datasetTypeOrder.Add(DatasetType.Point, 10);
            m_datasetTypeOrder.Add(DatasetType.Line, 20);
            m_datasetTypeOrder.Add(DatasetType.LineM, 30);
            m_datasetTypeOrder.Add(DatasetType.Network, 50);
            m_datasetTypeOrder.Add(DatasetType.Region, 60);
            m_datasetTypeOrder.Add(DatasetType.CAD, 70);
            m_datasetTypeOrder.Add(DatasetType.Topology, 80);
            m_datasetTypeOrder.Add(DatasetType.Grid, 90);
            m_datasetTypeOrder.Add(DatasetType.Image, 100);
            m_datasetTypeOrder.Add(DatasetType.WCS, 110);
            m_datasetTypeOrder.Add(DatasetType.WMS, 120);
            m_datasetTypeOrder.Add(DatasetType.Tabular, 120);
            m_datasetTypeOrder.Add(DatasetType.LinkTable, 130);

            //注册拖动Hander
            m_current = this;
            // Removing before adding keeps exactly one subscription even when the class is
            // constructed more than once, because delegates to the same static method compare
            // equal.
            UI.CommonToolkit.WorkspaceTreeDragDataEvent -= new UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
            UI.CommonToolkit.WorkspaceTreeDragDataEvent += new UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
            
        }

        /// <summary>
        /// Handles datasets dropped from the workspace tree by opening a new map for them through
        /// Run(List); any exception, including a drop whose payload is not a List&lt;Dataset&gt;,
        /// is caught and only its stack trace is logged.
        /// </summary>
        private static void _Toolkit_WorkspaceTreeDragDataEvent(object sender, UI.CommonToolkit.WorkspaceTreeDragDataEventArgs e)
        {
            try
            {
                // Continues only when the dragged data type shares a bit with this mask.
                if (((long)(e.WorkspaceTreeDragData.DataType) & 0x1BF8) != 0)
                {
                    List<Dataset> listDataset = e.WorkspaceTreeDragData.Data as List<Dataset>;
                    List<Dataset> listAddDataset = new List<Dataset>();
                    foreach (Dataset dataset in listDataset)
                    {
                        // Tabular and LinkTable datasets have no map layer, so they are dropped
                        // before a map is created for nothing.
                        if (dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.LinkTable)
                        {
                            listAddDataset.Add(dataset);
                        }
                    }

                    if (listAddDataset.Count > 0)
                    {
                        m_current.Run(listAddDataset);
                    }
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Creates a new map through the ribbon's _CtrlActionNewMap action, then adds all the
        /// datasets to whatever map window becomes current.
        /// </summary>
        public void Run(List<Dataset> listDatasets)
        {
            
            try
            {
                // Looks the new-map action up by type in the ribbon manager instead of creating
                // it, so the registered instance and its state are used.
                IBaseItem caller = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionNewMap)];
                _CtrlActionNewMap created = caller.CtrlAction as _CtrlActionNewMap;
                string mapName = string.Empty;
                foreach (Dataset dataset in listDatasets)
                {
                    if (dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.LinkTable)
                    {
                        // The new map is named after the first dataset that can be drawn, as
                        // "name@alias" made unique by GetAvailableMapName; if no dataset
                        // qualifies, mapName stays empty.
                        mapName = CommonToolkit.MapWrap.GetAvailableMapName(String.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), false);
                        break;
                    }
                }
                if (created.Enable())
                {
                    created.Run(mapName);
                }
               
                // Assumes that running the new-map action made the new window current; if it was
                // not enabled, the datasets go to the window that was already current.
                FormMap map=_PluginMapView.CurrentFormMap;
                Run(map,listDatasets);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }


        }

        /// <summary>
        /// Core step: it adds the datasets as layers to iFormMap's map, but it reads and writes the
        /// map name and sets the view through Application.ActiveForm, so that form should be the
        /// same window.
        /// </summary>
        public void Run(IFormMap iFormMap, List<Dataset> listDatasets)
        {
            try
            {
                // 第一个执行的功能点，行为分析
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID.AddDatasetToCurrentMap));

                Map map = iFormMap.MapControl.Map;
                FormMap formMap = Application.ActiveForm as FormMap;
                // Only an unnamed map gets a name, taken from the first drawable dataset in list
                // order, before sorting.
                if (formMap.MapName.Equals(string.Empty))
                {
                    foreach (Dataset dataset in listDatasets)
                    {
                        if (dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.LinkTable)
                        {
                            formMap.MapName = CommonToolkit.MapWrap.GetAvailableMapName(String.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias), false);
                            break;
                        }
                    }
                }


                

                #region 对数据集进行排序

                // Sorts in place with Compare, so the caller's list comes back reordered.
                listDatasets.Sort(this);

                #endregion

                #region 加载到图层上

                // Stays false when every dataset is empty (vectors with no records, others with
                // zero-width and zero-height bounds), which skips the closing refresh.
                bool needRefreshMap = false;

                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Rasters are held back in two lists so pyramids can be built before any raster
                // layer is added.
                List<Dataset> listDatasetsNeedBuidPyramids = new List<Dataset>();
                List<Dataset> listDatasetsNormal = new List<Dataset>();
                foreach (Dataset dataset in listDatasets)
                {
                    DatasetVector datasetVector=dataset as DatasetVector;
                    if(datasetVector==null)
                    {
                        if(dataset.Bounds.Width!=0||dataset.Bounds.Height!=0)
                        {
                            needRefreshMap=true;
                        }
                    }
                    else if(datasetVector.RecordCount>0)
                    {
                        needRefreshMap = true;      
                    }

                    // A network adds two layers: the network itself with a grey line colour, then
                    // its child dataset with a 1 x 1 marker size.
                    if (dataset.Type == DatasetType.Network || dataset.Type == DatasetType.Network3D)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AddDatasetToCurrentMap);

                        DatasetVector datasetNetwork = dataset as DatasetVector;
                        Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(map, datasetNetwork, true);
                        LayerSettingVector layerSettingVector = layer.AdditionalSetting as LayerSettingVector;
                        layerSettingVector.Style.LineColor = Color.FromArgb(181, 178, 181);

                        layer = CommonToolkit.MapWrap.AddDatasetToMap(map, datasetNetwork.ChildDataset, true);
                        layerSettingVector = layer.AdditionalSetting as LayerSettingVector;
                        layerSettingVector.Style.MarkerSize = new Size2D(1, 1);

                        // 添加成功一次
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID.AddDatasetToCurrentMap));
                    }
                    else if (dataset.Type == DatasetType.Topology)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AddDatasetToCurrentMap);
                        // A topology dataset adds its error region, error line and error point
                        // datasets in that order, and the layers tree root is refreshed after each
                        // one.
                        DatasetTopology datasetTopology = dataset as DatasetTopology;
                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorRegionDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);

                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorLineDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);
                        
                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorPointDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);

                        // 添加成功一次
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID.AddDatasetToCurrentMap));
                    }
                    else if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Image||dataset.Type == DatasetType.GridCollection
                    ||dataset.Type==DatasetType.ImageCollection)
                    {
                        // Every raster goes into listDatasetsNormal; the ones needing a pyramid
                        // also go into the pyramid list, so they are still added after the pyramid
                        // is built.
                        if (_PluginMapView.CurrentFormMap.IsNeedBuildPyramid(dataset))
                        {
                            listDatasetsNeedBuidPyramids.Add(dataset);
                        }
                        listDatasetsNormal.Add(dataset);
                    }
                    else if(dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.LinkTable)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AddDatasetToCurrentMap);
                        // Any other drawable type is added directly; the null check lets this
                        // branch run when no layers tree is available.
                        CommonToolkit.MapWrap.AddDatasetToMap(map, dataset, true);
                        if (layersTree != null)
                        {
                            layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);
                        }
                        // 添加成功一次
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID.AddDatasetToCurrentMap));
                    }
                }
                //第二步，建成金字塔
                if (listDatasetsNeedBuidPyramids != null && listDatasetsNeedBuidPyramids.Count > 0)
                {
                    // Builds all pending pyramids in one call before the raster layers are
                    // created.
                    _PluginMapView.CurrentFormMap.BuildPyramid(listDatasetsNeedBuidPyramids);
                }

                //第三步，建金字塔之外的其他数据集
                if (listDatasetsNormal != null && listDatasetsNormal.Count > 0)
                {
                    foreach (Dataset dataset in listDatasetsNormal)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AddDatasetToCurrentMap);
                        Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(map, dataset, true);
                        // A null layer means the raster could not be opened; it is reported and
                        // counted as a failure, and the remaining rasters are still added.
                        if (layer == null)
                        {
                            Application.ActiveApplication.Output.Output(string.Format(Properties.CoreResources.String_DatasetOpenFaild, dataset.Name));
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.AddDatasetToCurrentMap);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID.AddDatasetToCurrentMap));
                        }
                    }
                }

                // A centre of exactly (0, 0), as a fresh map has, is read as no view set yet, so
                // the map zooms to its full extent.
                if (Toolkit.IsZero(formMap.MapControl.Map.Center.X) && Toolkit.IsZero(formMap.MapControl.Map.Center.Y))
                {
                    formMap.MapControl.Map.ViewEntire();
                }
                // 刷新地图
                if (needRefreshMap)
                {
                    formMap.MapControl.Map.Refresh();
                }

                #endregion
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AddDatasetToCurrentMap);
            }
        }


        public override void Run()
        {
            try
            {
                // Ribbon entry point: it copies the datasets selected in the workspace into a list
                // and adds them to the current map window without creating a new map.
                Dataset[] datasets = Application.ActiveDatasets;
                List<Dataset> listDatasets = new List<Dataset>();
                listDatasets.AddRange(datasets);
                Run(_PluginMapView.CurrentFormMap, listDatasets);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enabled only when a map window is current and at least one selected dataset is not
        /// Tabular; a LinkTable alone still enables it, and any exception leaves it disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (_PluginMapView.CurrentFormMap != null && Application.ActiveDatasets.Length > 0)
                {
                    Dataset[] datasets = Application.ActiveDatasets;
                    foreach (Dataset dataset in datasets)
                    {
                        if (dataset.Type!=DatasetType.Tabular)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return enable;
        }


        #region IComparer<Dataset> 成员

        /// <summary>
        /// Returns y's weight minus x's, so larger weights sort first; if either type has no
        /// weight, the lookup throws, the exception is swallowed and the pair counts as equal (0).
        /// </summary>
        public int Compare(Dataset x, Dataset y)
        {
            int ret = 0;
            try
            {
                ret = m_datasetTypeOrder[y.Type] - m_datasetTypeOrder[x.Type];
            }
            catch
            {
            }
            return ret;
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Removes the static drag subscription made in the constructor; m_current still refers to
        /// this instance afterwards.
        /// </summary>
        public void Dispose()
        {
            UI.CommonToolkit.WorkspaceTreeDragDataEvent -= new UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
        }

        #endregion
    }
}
