/*
 * Puts datasets or saved maps into map windows. The parameterless Run forwards the global
 * auto-new-window setting to Run(bool). Run(bool) has two paths. When the application has active
 * datasets, it may open a new window named after the first spatial dataset, adds all of them to
 * the current map, and resets the window bounds. Otherwise it opens each selected workspace map
 * node by name, or opens a window and a dataset picker and adds the chosen datasets. Run(string,
 * FunctionID) activates a window with that title or creates one. Run(Map, List, FunctionID) sorts
 * the datasets and adds them as layers, with handling for each type. Enable needs a main form and
 * at least one datasource.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 命令：地图浏览（在 FormMap 类里实现）
    /// </summary>
    class _CtrlActionMapBrowser : CtrlAction
    {
        public _CtrlActionMapBrowser()
            : base()
        { }

        /// <summary>
        /// 运行命令
        /// </summary>
        public override void Run()
        {
            try
            {
                // GlobalParameters.AutoNewWindow decides whether the active datasets get a fresh
                // window or go into the current one.
                this.Run(GlobalParameters.AutoNewWindow);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }   
        }

        /// <summary>
        /// 运行命令
        /// </summary>
        /// <param name="bNewWindow"></param>
        public void Run(bool bNewWindow)
        {
            try
            {              
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                Map map = null;
                // A null or empty set of active datasets sends control to the workspace-tree path
                // below.
                Dataset[] managerDatasets = Application.ActiveDatasets;
                if (managerDatasets != null && managerDatasets.Length != 0)
                {
                    if (bNewWindow)
                    {
                        // 需求变化，这里还是用地图，以后有其他图形把这部分代码复制过去，然后替换里面为MapDocument即可 
                        // string_mapName_available为了打开地图然后立即定位，不加就没法定位了
                        string string_mapName_available;
                        // This resource-based name is kept only when every active dataset is a
                        // link table or tabular, because those are never used to name the map.
                        string_mapName_available = CommonToolkit.MapWrap.GetAvailableMapName(CoreResources.String_WorkspaceNodeCaptionMaps, true);
                        for (int i = 0; i < managerDatasets.Length; i++)
                        {
                            if (managerDatasets[i].Type != DatasetType.LinkTable && managerDatasets[i].Type != DatasetType.Tabular)
                            {
                                // Example: dataset Roads in a datasource with alias World gives
                                // the candidate "Roads@World". The break means only the first
                                // spatial dataset names the map.
                                string_mapName_available = CommonToolkit.MapWrap.GetAvailableMapName(managerDatasets[i].Name + "@" + managerDatasets[i].Datasource.Alias, true);
                                break;
                            }
                        }
                        // Opens or activates a window with this name before the current map is
                        // read below.
                        Run(string_mapName_available, FunctionID.cus114);
                    }
                    // If no current map window has a control, map stays null. Run(Map, ...) then
                    // opens a window with an empty title itself.
                    if (_PluginMapView.CurrentFormMap != null && _PluginMapView.CurrentFormMap.MapControl != null)
                        map = _PluginMapView.CurrentFormMap.MapControl.Map;

                    // The overload sorts its list in place. Copying into a new list leaves the
                    // order of the Application.ActiveDatasets array unchanged.
                    List<Dataset> managerDatasetList = new List<Dataset>();
                    managerDatasetList.AddRange(managerDatasets);
                    Run(map, managerDatasetList, FunctionID.cus114);

                    // Bounds are reset only after all layers have been added.
                    _PluginMapView.CurrentFormMap.ResetBounds();
                }
                else
                {

                    WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                    Form mainForm = Application.ActiveApplication.MainForm as Form;

                    // Only the first selected node's type is checked. With nothing selected, or a
                    // first node that is not a map name, the dataset picker path runs. Otherwise
                    // every selected node is opened as a map.
                    if (workspaceManager.SelectedNodes.Length == 0 || (workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType != WorkspaceTreeNodeDataType.MapName)
                    {
                        // A window with an empty title is opened or activated before the picker is
                        // shown. The picked datasets are then added to the current map window.
                        Run(string.Empty, FunctionID.cus114);
                        FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
                        if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
                        {
                            List<Dataset> datasets = formDatasetBrowse.ListDatasets;
                            string mapLongName = string.Empty;

                            
                            // The first spatial pick names the map. If every pick is a link table
                            // or tabular, mapLongName stays empty and the window title and map
                            // name are left as they were.
                            foreach (Dataset item in datasets)
                            {
                                if (item.Type != DatasetType.LinkTable && item.Type != DatasetType.Tabular)
                                {
                                    mapLongName = CommonToolkit.MapWrap.GetAvailableMapName(item.Name + "@" + item.Datasource.Alias, false);
                                    break;
                                }
                            }


                            // Sorts with _DatasetTypeCompare, which orders by descending type
                            // value and puts text datasets after all others, so layers are added
                            // in that order.
                            datasets.Sort(new _DatasetTypeCompare());
                            FormMap formMap = _PluginMapView.CurrentFormMap;
                            if (formMap != null)
                            {
                                map = formMap.MapControl.Map;
                                if (mapLongName != string.Empty)
                                {
                                    formMap.Text = mapLongName;
                                    map.Name = mapLongName;
                                }

                                foreach (Dataset item in datasets)
                                {
                                    // Link tables and tabular datasets are skipped here, so they
                                    // never become layers.
                                    if (item.Type != DatasetType.LinkTable && item.Type != DatasetType.Tabular)
                                    {
                                        CommonToolkit.MapWrap.AddDatasetToMap(map, item, true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Each selected node's text is used as a map name, and each one is counted
                        // as its own start and success.
                        foreach (WorkspaceTreeNodeBase node in workspaceManager.SelectedNodes)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                            Run(node.Text, FunctionID.cus114);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        }
                    }

                }

                // Only when both the X and Y of the map centre count as zero is the full extent
                // shown. On the map-node path map stays null, so the view is left alone.
                if (map != null)
                {
                    if (SuperMap.Data.Toolkit.IsZero(map.Center.X))
                    {
                        if (SuperMap.Data.Toolkit.IsZero(map.Center.Y))
                        {
                            map.ViewEntire();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.cus114);//2009-12-28 cus114 用户行为量化
            }
        }

        public void Run(string strMapName, FunctionID funID)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The wait cursor is reset after the try/catch, so it comes back whether or not
            // opening the window failed.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                //查看当前是否存在该名称的窗口，若存在，直接激活，否则新建显示该地图窗口
                Form mapForm = _Toolkit.GetFormByTitle(strMapName, NewWindowType.Map);
                if (mapForm == null)
                {
                    FormMap formMap = new FormMap(strMapName);
                    // A new window takes the Normal state when the active form is Normal.
                    // Otherwise it keeps FormMap's own initial state.
                    if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != null)
                    {
                        if ((Application.ActiveApplication.MainForm.FormManager.ActiveForm as Form).WindowState == FormWindowState.Normal)
                        {
                            formMap.WindowState = FormWindowState.Normal;
                        }
                    }
                    formMap.Show();
                }
                else
                {
                    mapForm.Activate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);//2009-12-28 cus114 用户行为量化
            }

            mainForm.Cursor = Cursors.Default;
        }

        public void Run(SuperMap.Mapping.Map map, List<Dataset> listDatasets, FunctionID funID)
        {
            try
            {
                // Sorts the caller's list in place with _DatasetTypeCompare, so the caller sees
                // the new order too.
                listDatasets.Sort(new _DatasetTypeCompare());

                if (map == null)
                {
                    // Without a map, opens or activates a window with an empty title and uses the
                    // current map window's map.
                    Run(string.Empty, funID);
                    map = _PluginMapView.CurrentFormMap.MapControl.Map;
                }

                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // bRef becomes true if any vector dataset has records, or any other dataset has a
                // non-zero bounds width or height. Only then is the map refreshed at the end.
                // Example: an empty point dataset plus an image with 0 width and 0 height give no
                // refresh.
                bool bRef = false;
                List<Dataset> listNeedBuildDatasetImage = new List<Dataset>();
                // Every grid or image type dataset goes into this list. Those that need a pyramid
                // also go into the build list, so they get a pyramid and are also added as layers.
                List<Dataset> listNeedNotBuildDatasetImage = new List<Dataset>();
                foreach (Dataset item in listDatasets)
                {
                    if (item is DatasetVector)
                    {
                        if (((DatasetVector)item).RecordCount > 0)
                        {
                            bRef = true;
                        }
                    }
                    else
                    {
                        if (item.Bounds.Width!=0||item.Bounds.Height!=0)
                            bRef = true;
                    }
                }
                for (int i = 0; i < listDatasets.Count; i++)
                {
                    // A network dataset adds two layers. First comes the dataset itself, with line
                    // colour RGB 181,178,181. Then comes its child dataset, with marker size 1 by
                    // 1.
                    if (listDatasets[i].Type == DatasetType.Network || listDatasets[i].Type == DatasetType.Network3D)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        DatasetVector dataset = (DatasetVector)listDatasets[i];
                        //线层
                        Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(map, dataset, true);
                        LayerSettingVector layerSettingVector = (LayerSettingVector)(layer.AdditionalSetting);
                        layerSettingVector.Style.LineColor = Color.FromArgb(181, 178, 181);
                        layer = CommonToolkit.MapWrap.AddDatasetToMap(map, dataset.ChildDataset, true);
                        layerSettingVector = (LayerSettingVector)(layer.AdditionalSetting);
                        layerSettingVector.Style.MarkerSize = new Size2D(1, 1);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                    }
                    else if (listDatasets[i].Type == DatasetType.Topology)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        // A topology dataset adds its error region, error line and error point
                        // datasets in that order. The tree's first node is refreshed after each
                        // one.
                        SuperMap.Data.DatasetTopology datasetTopology = (SuperMap.Data.DatasetTopology)listDatasets[i];
                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorRegionDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);

                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorLineDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);

                        CommonToolkit.MapWrap.AddDatasetToMap(map, datasetTopology.ErrorPointDataset, true);
                        layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                    }
                    else if ((listDatasets[i].Type == DatasetType.Grid || listDatasets[i].Type == DatasetType.Image ||
                        listDatasets[i].Type == DatasetType.GridCollection || listDatasets[i].Type == DatasetType.ImageCollection))
                    {
                        if (_PluginMapView.CurrentFormMap.IsNeedBuildPyramid(listDatasets[i]))
                            listNeedBuildDatasetImage.Add(listDatasets[i]);
                        listNeedNotBuildDatasetImage.Add(listDatasets[i]);
                    }
                    else
                    {
                        // All remaining types except link tables and tabular datasets are added
                        // directly. Only this branch checks layersTree for null before refreshing.
                        if (listDatasets[i].Type != DatasetType.LinkTable && listDatasets[i].Type != DatasetType.Tabular)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                            CommonToolkit.MapWrap.AddDatasetToMap(map, listDatasets[i], true);
                            if (layersTree != null)
                                layersTree.RefreshNode(layersTree.Nodes[0] as LayersTreeNodeBase);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        }
                    }
                }
                // Pyramids for all datasets that need them are built in one call, before the
                // raster layers are added.
                if (listNeedBuildDatasetImage.Count > 0)
                {
                    _PluginMapView.CurrentFormMap.BuildPyramid(listNeedBuildDatasetImage);
                }
                if (listNeedNotBuildDatasetImage.Count > 0)
                {
                    foreach (Dataset item in listNeedNotBuildDatasetImage)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.cus114);//2009-12-28 cus114 用户行为量化

                        Layer layerTemp = CommonToolkit.MapWrap.AddDatasetToMap(map, item, true);
                        // A null layer writes the open-failed message with the dataset name and
                        // counts a failure. The loop then goes on with the rest.
                        if (layerTemp == null)
                        {
                            Application.ActiveApplication.Output.Output(string.Format(CoreResources.String_DatasetOpenFaild, item.Name));
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.cus114);//2009-12-28 cus114 用户行为量化
                        }
                    }
                }

                if (bRef)
                {
                    map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);//2009-12-28 cus114 用户行为量化
            }
        }

        public override bool Enable()
        {
            // Stays false if the main form is missing, the workspace has no datasources, or
            // reading them throws.
            bool enable = false;
            try
            {
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                Workspace workspace = Application.ActiveApplication.Workspace;
                if (mainForm != null && workspace.Datasources.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            { }

            return enable;
        }

    }
}
