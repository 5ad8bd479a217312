/*
 * Chart-module plugin that refuses to load without a chart license and then ties chart behaviour
 * into the desktop's main window. Initialize subscribes to the main form's Loaded and
 * MDI-activation events; once the form has loaded, a double-click or the Enter key in the
 * workspace tree runs ShowSelectedNodeWithMapChart. That method collects the selected chart
 * dataset groups, hooks dataset_Closing on their datasets, opens or reuses a map window through
 * OpenMapChart and adds each group as a chart layer. dataset_Closing later removes matching chart
 * layers from every open map window, and activating an MDI child points the chart properties panel
 * at the active map.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Chart;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 海图模块插件类
    /// </summary>
    class _PluginChartModule : Plugin
    {
        public _PluginChartModule(PluginInfo pluginInfo)
           : base(pluginInfo)
        {
            // Sets the current production before the license check runs.
            Toolkit.CurrentProduction = SuperMapProduction.DESKTOP;
            // A bitwise AND keeps only the chart bits. The result equals Desktop_Chart only when every
            // Desktop_Chart bit is present in DesktopType.
            LicenseType type = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_Chart;
            // A missing chart license throws from the constructor, so the plugin instance is never
            // created.
            if (type != LicenseType.Desktop_Chart)
            {
                throw new LicenseException(typeof(SuperMap.Desktop.Application));
            }
        }
        /// <summary>
        /// 初始化插件
        /// </summary>
        public override bool Initialize()
        {
            bool bResult = true;
            try
            {
                // Tree handlers are not attached here; MainForm_Loaded attaches them once the main
                // form raises Loaded.
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);

                ((Form)Application.ActiveApplication.MainForm).MdiChildActivate += new EventHandler(_PluginChartModule_MdiChildActivate);
            }
            catch
            {
            }

            // The result is always true; a subscription that throws is caught and does not change
            // it.
            return bResult;
        }

        /// <summary>
        /// 子窗口激活的时候，更新属性面板
        /// </summary>
        void _PluginChartModule_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // formMap is null when the active form is not a map window, and that null is still
                // assigned to the panel.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The chart properties panel is looked up by its control type; nothing happens if
                // it is absent or hidden.
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlChartProperties)];
                if (dockbar != null && dockbar.Visible)
                {
                    if (dockbar.Control == null || dockbar.Control.IsDisposed)
                    {
                        // Rebuilds the panel's control when it was never created or has been
                        // disposed, so the cast below has a control to update.
                        dockbar.Build();
                    }
                    _ControlChartProperties control = dockbar.Control as _ControlChartProperties;
                    control.FormMap = formMap;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace of the failure is written to the output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 物理框架初始化完成事件
        /// </summary>
        void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                // The workspace tree is reached through the workspace manager; if either is null,
                // no tree handlers are attached.
                WorkspaceControlManager workspaceControlManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControlManager != null && workspaceControlManager.WorkspaceTree != null)
                {
                    workspaceControlManager.WorkspaceTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(WorkspaceTree_NodeMouseDoubleClick);
                    workspaceControlManager.WorkspaceTree.KeyDown += new KeyEventHandler(WorkspaceTree_KeyDown);
                }
            }
            catch { }
        }

        /// <summary>
        /// 数据集关闭时，移除地图窗口中对应的海图图层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataset_Closing(object sender, DatasetClosingEventArgs e)
        {
            try
            {
                int iCount = Application.ActiveApplication.MainForm.FormManager.Count;
                // Evaluated once: if the closing dataset's datasource has no child groups under
                // its root group, no map window is scanned at all.
                bool bCondition = e.Dataset.Datasource.RootGroup.ChildGroups.Count > 0;
                for (int i = 0; i < iCount && bCondition; i++)
                {
                    // Every managed form is checked, and only map windows are searched for layers.
                    IFormMap formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                    if (formMap != null)
                    {
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        for (int j = layers.Count, h = 0; h < j; h++)
                        {
                            LayerChart layerChart = layers[h] as LayerChart;
                            // A chart layer matches when the closing dataset's datasource has a
                            // root child group with the same name as the layer's DatasetGroup; a
                            // layer built on group A is removed when any dataset of a datasource
                            // whose root holds a group named A closes.
                            if (layerChart != null && e.Dataset.Datasource.RootGroup.ChildGroups.Contains(layerChart.DatasetGroup.Name))
                            {
                                // Removal is by layer name through MapWrap.
                                CommonToolkit.MapWrap.ReomveLayer(formMap.MapControl.Map, layerChart.Name);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 根据名称打开海图窗口
        /// </summary>
        /// <param name="strName"></param>
        private void OpenMapChart(string strName)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The wait cursor is reset after the try/catch, so it returns to default even when
            // opening fails and the error is caught.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                // FunctionRun is recorded on every call, FunctionStart only when a new window is
                // created, and FunctionSuccess after either branch completes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapChartOpen);
                // Looks for an open map window whose title matches strName; a match is activated
                // instead of opening a duplicate.
                Form existForm = _Toolkit.GetFormByTitle(strName, NewWindowType.WindowType_Map);
                if (existForm == null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapChartOpen);
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    FormMap formMap = new FormMap(strName);
                    // A new window opens in Normal state when the currently active MDI form is
                    // Normal; otherwise it keeps FormMap's own initial state.
                    if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != null && (Application.ActiveApplication.MainForm.FormManager.ActiveForm as Form).WindowState == FormWindowState.Normal)
                    {
                        formMap.WindowState = FormWindowState.Normal;
                    }
                    formMap.Show();
                }
                else
                {
                    existForm.Activate();
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapChartOpen);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapChartOpen);
            }
            mainForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 打开海图到组件显示窗口
        /// </summary>
        private void ShowSelectedNodeWithMapChart()
        {
            try
            {
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                if (mainForm != null)
                {
                    WorkspaceControlManager workspaceControlManager = UI.CommonToolkit.GetWorkspaceManager();
                    List<DatasetGroup> datasetGroups = new List<DatasetGroup>();
                    foreach (WorkspaceTreeNodeBase node in workspaceControlManager.WorkspaceTree.SelectedNodes)
                    {
                        var workspaceTreeNodeDatasetGroup = node as WorkspaceTreeNodeDatasetGroup;
                        if (workspaceTreeNodeDatasetGroup != null && workspaceTreeNodeDatasetGroup.DatasetGroup != null)
                        {
                            S57DatasetGroupExtInfo ext = new S57DatasetGroupExtInfo(workspaceTreeNodeDatasetGroup.DatasetGroup);
                            // Only groups that S57DatasetGroupExtInfo reports as chart groups are
                            // collected; other selected nodes add nothing to the map.
                            if (ext.IsChartDatasetGroup())
                            {
                                datasetGroups.Add(workspaceTreeNodeDatasetGroup.DatasetGroup);
                                for (int i = 0; i < workspaceTreeNodeDatasetGroup.DatasetGroup.Count; i++)
                                {
                                    // Removing before adding keeps at most one dataset_Closing
                                    // subscription from this plugin per dataset, however often the
                                    // group is opened.
                                    workspaceTreeNodeDatasetGroup.DatasetGroup[i].Closing -= new DatasetClosingEventHandler(dataset_Closing);
                                    workspaceTreeNodeDatasetGroup.DatasetGroup[i].Closing += new DatasetClosingEventHandler(dataset_Closing);
                                }
                            }
                        }

                        // For a node whose parent is the maps node, the datasets behind each chart
                        // layer in the current map window get the same remove-then-add
                        // dataset_Closing hook.
                        WorkspaceTreeNodeMaps workspaceTreeNodeMaps = node.Parent as WorkspaceTreeNodeMaps;
                        if (workspaceTreeNodeMaps != null)
                        {
                            for (int i = 0; i < workspaceTreeNodeMaps.Maps.Count; i++)
                            {
                                string map = workspaceTreeNodeMaps.Maps[i];
                                IFormMap formMap = _PluginMapView.CurrentFormMap;
                                if (formMap != null)
                                {
                                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                                    foreach (var layer in layers)
                                    {
                                        LayerChart layerChart = layer as LayerChart;
                                        if (layerChart != null)
                                        {
                                            for (int j = 0; j < layerChart.DatasetGroup.Datasource.Datasets.Count; j++)
                                            {
                                                layerChart.DatasetGroup.Datasource.Datasets[j].Closing -= new DatasetClosingEventHandler(dataset_Closing);
                                                layerChart.DatasetGroup.Datasource.Datasets[j].Closing += new DatasetClosingEventHandler(dataset_Closing);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (datasetGroups.Count > 0)
                    {
                        // The map name comes from the first selected group as name@alias, so group
                        // Port in datasource Sea gives Port@Sea, which is then passed through
                        // GetAvailableMapName.
                        string mapName = CommonToolkit.MapWrap.GetAvailableMapName(String.Format("{0}@{1}", datasetGroups[0].Name, datasetGroups[0].Datasource.Alias), false);
                        OpenMapChart(mapName);
                        // Layers go into whichever window _PluginMapView.CurrentFormMap refers to
                        // after OpenMapChart, one chart layer per collected group, with a refresh
                        // after each.
                        if (_PluginMapView.CurrentFormMap != null && _PluginMapView.CurrentFormMap.MapControl != null)
                        {
                            for (int i = 0; i < datasetGroups.Count; i++)
                            {
                                _PluginMapView.CurrentFormMap.MapControl.Map.Layers.AddChart(datasetGroups[i], true);
                                _PluginMapView.CurrentFormMap.MapControl.Map.Refresh();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 响应键盘Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the selected chart groups the same way a double-click does.
                if (e.KeyCode == Keys.Enter)
                {
                    ShowSelectedNodeWithMapChart();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 响应鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                Rectangle resetRect = e.Node.Bounds;
                // Widens the node's bounds 16 pixels to the left, so with Left 40 and Width 60 the
                // accepted x range runs from 24 up to 124 instead of from 40 up to 100.
                Rectangle rect = new Rectangle(resetRect.Left - 16, e.Node.Bounds.Top, e.Node.Bounds.Width + 16, e.Node.Bounds.Height);
                // Only left-button double-clicks inside that widened area open the chart.
                if (e.Button == MouseButtons.Left && rect.Contains(e.Location))
                {
                    ShowSelectedNodeWithMapChart();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放插件的资源
        /// 在插件退出的时候会调用本函数，可以放心地将该插件调用的系统资源进行释放。
        /// 比如：自定义窗口的释放，在插件初始化时候增加的消息钩子的卸载等
        /// </summary>
        public override bool ExitInstance()
        {
            try
            {
                // Detaches the Loaded handler added in Initialize.
                SuperMap.Desktop.Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            }
            catch { }
            return true;
        }

        /// <summary>
        /// 获取插件的默认配置信息
        /// </summary>
        public override string GetDefaultConfigString()
        {
            // The default configuration is taken from a chart-module resource string.
            return SuperMap.Desktop.Properties.ChartModuleResources.SuperMap_Desktop_ChartModule;
        }
    }
}
