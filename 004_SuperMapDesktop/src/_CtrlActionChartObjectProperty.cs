/*
 * Keeps the docked PropertyControl panel showing the chart objects selected in the chart layers of
 * a map form. Run is the one refresh path. It reads the active layers of m_formMap and feeds the
 * LayerChart instances that have a selection to a ChartObjectPropertyTreeControl in the left pane,
 * or clears both panes when none do. Form activation, ribbon tab changes, layer removal, selection
 * changes, datasource closing and a map double-click all lead into Run, but most only while the
 * panel is visible and its left pane is empty or already the chart tree, so other property pages
 * are left alone. Enable can also move m_formMap to the current map form.
 */
using static SuperMap.Desktop.FormControlEvents;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// [控件直接调用的方式]属性页面显示当前图层属性
    /// </summary>
    internal class _CtrlActionChartObjectProperty : CtrlAction
    {
        /// <summary>
        /// Map form whose active layers Run reads. It is taken from the active form in the
        /// constructor and replaced in Enable when the current map form is a different one.
        /// </summary>
        private FormMap m_formMap;

        public _CtrlActionChartObjectProperty()
        {
        }

        /// <summary>
        /// Only an active form that is a FormMap is kept, and the events are subscribed only in
        /// that case, so an action created for a non-map form registers nothing.
        /// </summary>
        public _CtrlActionChartObjectProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            if (m_formMap != null)
            {
                UnRegisterEvents();
            }

            m_formMap = Application.ActiveForm as FormMap;
            if (m_formMap != null)
            {
                RegisterEvents();
            }
        }

        public override void Run()
        {
            try
            {
                // Looks up the dock bar registered for PropertyControl and builds it, so that its
                // Control exists before the panes are read.
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                bar.Build();
                PropertyControl propertyControl = bar.Control as PropertyControl;
                DataPropertyControl dataPropertyControl = propertyControl.RightControl as DataPropertyControl;

                bool isSendEvent = false;
                // When the right pane holds edited, unsaved data, the left control is told first.
                // A true result from SendPropertyControlDataChangingEvent ends this refresh and
                // leaves both panes as they are.
                if (dataPropertyControl != null && dataPropertyControl.IsModifyed == true)
                {
                    isSendEvent = SuperMap.Desktop.UI.CommonToolkit.SendPropertyControlDataChangingEvent(propertyControl.LeftControl);
                }
                if (!isSendEvent)
                {
                    bool isStyleSet = false;
                    List<SuperMap.Mapping.LayerChart> pPropertyContentLayerCharts = new List<SuperMap.Mapping.LayerChart>();
                    SuperMap.Mapping.LayerChart pPropertyContentLayerChart = null;
                    // Only chart layers that currently have selection info are collected. Example:
                    // active layers [LayerChart with 2 selections, an ordinary Layer, LayerChart
                    // with 0 selections] give a list of one, so the tree is filled from that layer
                    // alone.
                    for (int i = 0; i < m_formMap.ActiveLayers.Length; i++)
                    {
                        pPropertyContentLayerChart = m_formMap.ActiveLayers[i] as SuperMap.Mapping.LayerChart;
                        if ((pPropertyContentLayerChart != null) && (pPropertyContentLayerChart.SelectionInfos != null) && (pPropertyContentLayerChart.SelectionInfos.Length > 0))
                        {
                            pPropertyContentLayerCharts.Add(pPropertyContentLayerChart);
                        }
                    }
                    if (pPropertyContentLayerCharts.Count > 0)
                    {
                        this.SetPropertyControl(propertyControl, pPropertyContentLayerCharts.ToArray());
                        isStyleSet = true;
                    }
                    // With no chart selection, a chart tree still in the left pane is removed. The
                    // right pane's web view is reset first, then both panes are set to null so
                    // stale objects disappear, while any other kind of left pane is kept.
                    if (!isStyleSet && propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                    {
                        ChartObjectPropertyControl pChartObjectPropertyControl = propertyControl.RightControl as ChartObjectPropertyControl;
                        pChartObjectPropertyControl.UpdateWebBrowserControlInfo(null);
                        propertyControl.LeftControl = null;
                        propertyControl.RightControl = null;
                    }
                }

                
            }
            catch (Exception ex)
            {
                // Any exception here, for example a null m_formMap or panel control, ends the
                // refresh, and only its stack trace is written to the output window.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Reuses the chart tree already in the left pane, or creates one, links it back to the
        /// property control and installs it as the left pane. It returns null only when that
        /// throws, and the caller then skips the tree update.
        /// </summary>
        private ChartObjectPropertyTreeControl GetChartObjectPropertyTreeControl(PropertyControl propertyControl)
        {
            ChartObjectPropertyTreeControl pReturn = null;
            try
            {
                if (propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                {
                    pReturn = propertyControl.LeftControl as ChartObjectPropertyTreeControl;
                }
                else
                {
                    pReturn = new ChartObjectPropertyTreeControl();
                    pReturn.ParentPropertyControl = propertyControl;
                    propertyControl.LeftControl = pReturn;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return pReturn;
        }

        private void SetPropertyControl(PropertyControl propertyControl, SuperMap.Mapping.LayerChart[] layerCharts)
        {
            try
            {

                // The bar is fetched and built again and propertyControl is reassigned from
                // bar.Control, so the panes changed are always those of the docked bar, whatever
                // control was passed in.
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                bar.Build();
                if (layerCharts.Length > 0)
                {
                    // A non-empty array makes the panel visible, which is how a double-click while
                    // the panel is hidden brings it up.
                    bar.Visible = true;
                    propertyControl = bar.Control as PropertyControl;
                    ChartObjectPropertyTreeControl pChartObjectPropertyTreeControl = this.GetChartObjectPropertyTreeControl(propertyControl);
                    if (pChartObjectPropertyTreeControl != null)
                    {
                        pChartObjectPropertyTreeControl.UpDataTreeView(layerCharts);
                    }
                }
                else
                {
                    // For an empty array the same clearing as in Run happens, and only when the
                    // chart tree is the current left pane. Any exception in this method is
                    // discarded without output.
                    propertyControl = bar.Control as PropertyControl;
                    if (propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                    {
                        ChartObjectPropertyControl pChartObjectPropertyControl = propertyControl.RightControl as ChartObjectPropertyControl;
                        pChartObjectPropertyControl.UpdateWebBrowserControlInfo(null);
                        propertyControl.LeftControl = null;
                        propertyControl.RightControl = null;
                    }
                }
            }
            catch { }
        }

        #region 事件
        /// <summary>
        /// Subscribes this instance to the shared plug-in EventManager and to the dock bar closing
        /// event. UnRegisterEvents lists the same handlers so that each subscription can be taken
        /// off again.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                _PluginMapView.PluginMapView.EventManager.DatasetDeleting += new _EventManager.DatasetDeletingEventHandler(EventManager_DatasetDeleting);
                _PluginMapView.PluginMapView.EventManager.DatasetDeleted += new _EventManager.DatasetDeletedEventHandler(EventManager_DatasetDeleted);
                _PluginMapView.PluginMapView.EventManager.DatasetsDeletedAll += new _EventManager.DatasetsDeletedAllEventHandler(EventManager_DatasetsDeletedAll);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModifying += new _EventManager.DatasourceAliasModifyingEventHandler(EventManager_DatasourceAliasModifying);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModified += new _EventManager.DatasourceAliasModifiedEventHandler(EventManager_DatasourceAliasModified);
                _PluginMapView.PluginMapView.EventManager.DatasourceClosing += new _EventManager.DatasourceClosingEventHandler(EventManager_DatasourceClosing);
                _PluginMapView.PluginMapView.EventManager.WorkspaceClosing += new _EventManager.WorkspaceClosingEventHandler(EventManager_WorkspaceClosing);
             
                SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent += _Toolkit_DockControlBarClosingEvent;
            }
            catch { }
        }

        void _Toolkit_DockControlBarClosingEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
        }

        private void EventManager_WorkspaceClosing(object sender, WorkspaceClosingEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the tree only when the chart tree is showing and this action's map is the
        /// active form, so a datasource closing under another map does not disturb the panel.
        /// </summary>
        private void EventManager_DatasourceClosing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                if (bar != null && (bar.Control != null))
                {
                    PropertyControl propertyControl = bar.Control as PropertyControl;
                    if (propertyControl.LeftControl is ChartObjectPropertyTreeControl && this.m_formMap == Application.ActiveForm as FormMap)
                    {
                        this.Run();
                    }
                    
                }

              
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void EventManager_DatasourceAliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
        }
        private void EventManager_DatasourceAliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
        }
        private void EventManager_DatasetsDeletedAll(object sender, DatasetsDeletedAllEventArgs e)
        {
        }
        private void EventManager_DatasetDeleted(object sender, DatasetDeletedEventArgs e)
        {
        }
        private void EventManager_DatasetDeleting(object sender, DatasetDeletingEventArgs e)
        {
         
        }

        /// <summary>
        /// Tab changes and form activation both refresh through UpdateControl.
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Refreshes only when the panel exists, has a control, is visible, and its left pane is
        /// empty or already the chart tree. A hidden panel or a different property page is left
        /// untouched.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                if (bar != null && bar.Control != null)
                {
                    PropertyControl propertyControl = bar.Control as PropertyControl;
                    
                    if (bar.Visible == true)
                    {
                        if (propertyControl.LeftControl == null || (propertyControl.LeftControl is ChartObjectPropertyTreeControl))
                        {
                            this.Run();
                        }
                    }
                    
                }
               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears the chart panes only once no form is active at all, so switching between forms
        /// does not blank the panel. Errors are discarded.
        /// </summary>
        public override void Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (Application.ActiveApplication.MainForm.FormManager.ActiveForm == null)
                {
                    IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                    PropertyControl propertyControl = bar.Control as PropertyControl;
                    if (propertyControl != null && propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                    {
                        ChartObjectPropertyControl pChartObjectPropertyControl =
                            propertyControl.RightControl as ChartObjectPropertyControl;
                        pChartObjectPropertyControl.UpdateWebBrowserControlInfo(null);
                        propertyControl.LeftControl = null;
                        propertyControl.RightControl = null;
                    }
                }


            }
            catch
            { }
        }

        /// <summary>
        /// Uses the same guard as UpdateControl, but a missing bar throws at bar.Visible and is
        /// caught silently, so nothing is refreshed.
        /// </summary>
        public override void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof (PropertyControl)];
                if (bar.Visible == true)
                {
                    PropertyControl propertyControl = bar.Control as PropertyControl;
                    if (propertyControl.LeftControl == null || propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                    {
                        Run();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// A change in the selected geometry re-runs the refresh under the same visible-panel
        /// guard, so the tree follows the map selection.
        /// </summary>
        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (bar.Visible == true)
                {
                    PropertyControl propertyControl = bar.Control as PropertyControl;
                    if (propertyControl.LeftControl == null || propertyControl.LeftControl is ChartObjectPropertyTreeControl)
                    {   
                        Run();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 鼠标双击
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public override void MapControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_formMap == null || m_formMap.MapControl == null)
                {
                    return;
                }
                //考虑到选择对象未必就会渲染出物体来，
                //例如线对象，虽然被选择了，但无颜色渲染，无法准确的得到地图对象数目。
                if (m_formMap.MapControl.Action == SuperMap.UI.Action.SelectBlock
                    || m_formMap.MapControl.Action == SuperMap.UI.Action.SelectMultiPart
                    || m_formMap.MapControl.Action == SuperMap.UI.Action.SelectPoints
                    || m_formMap.MapControl.Action == SuperMap.UI.Action.RectZoomOut
                    || m_formMap.MapControl.Action == SuperMap.UI.Action.Pan)
                {
                    // Only the selection, zoom-out and pan actions listed above qualify, and only
                    // while the panel is hidden. If the map holds any chart layer, Run fills and
                    // shows the panel; a visible panel is already kept current by the
                    // selection-change handler.
                    IDockBar bar =
                        Application.ActiveApplication.MainForm.DockBarManager[typeof (PropertyControl)];
                    if (bar != null)
                    {
                        var control = bar.Control as PropertyControl;
                        if (bar.Visible == false)
                        {
                            SuperMap.Mapping.Layer layer =
                                FindFirstSelectedLayer(string.Empty);
                            if (layer != null)
                            {
                                this.Run();
                            }
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Walks the map's layers in the order GetLayers returns them and returns the first
        /// LayerChart whose Name differs from exceptLayerName, without looking at its selection.
        /// With string.Empty, any chart layer with a non-empty name qualifies. Returns null when
        /// none is found or on any exception.
        /// </summary>
        private SuperMap.Mapping.Layer FindFirstSelectedLayer(string exceptLayerName)
        {
            SuperMap.Mapping.Layer layer = null;
            try
            {
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(m_formMap.MapControl.Map);
                for (int i = 0; i < layers.Count; i++)
                {
                    SuperMap.Mapping.Layer pLayer = layers[i] as SuperMap.Mapping.LayerChart;
                    if (pLayer != null && pLayer.Name != exceptLayerName)
                    {
                        layer = pLayer;
                        break;
                    }
                }
            }
            catch { }
            return layer;
        }       
        /// <summary>
        /// 反注册控件数据源事件
        /// </summary>
        internal void UnRegisterEvents()
        {
            try
            {
                // Removing a newly created delegate works because C# delegate removal matches on
                // target object and method, so this detaches exactly the handlers RegisterEvents
                // added for this instance. Removing one that was never added has no effect.
                _PluginMapView.PluginMapView.EventManager.DatasetDeleting -= new _EventManager.DatasetDeletingEventHandler(EventManager_DatasetDeleting);
                _PluginMapView.PluginMapView.EventManager.DatasetDeleted -= new _EventManager.DatasetDeletedEventHandler(EventManager_DatasetDeleted);
                _PluginMapView.PluginMapView.EventManager.DatasetsDeletedAll -= new _EventManager.DatasetsDeletedAllEventHandler(EventManager_DatasetsDeletedAll);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModifying -= new _EventManager.DatasourceAliasModifyingEventHandler(EventManager_DatasourceAliasModifying);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModified -= new _EventManager.DatasourceAliasModifiedEventHandler(EventManager_DatasourceAliasModified);
                _PluginMapView.PluginMapView.EventManager.DatasourceClosing -= new _EventManager.DatasourceClosingEventHandler(EventManager_DatasourceClosing);
                _PluginMapView.PluginMapView.EventManager.WorkspaceClosing -= new _EventManager.WorkspaceClosingEventHandler(EventManager_WorkspaceClosing);

                SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent -= _Toolkit_DockControlBarClosingEvent;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 覆盖基类方法
        #region 添加可用性

        /// <summary>
        /// Enabled when the current map form has an active LayerChart with at least one selection
        /// entry. The loop stops at the first such layer.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap pFormMap = _PluginMapView.CurrentFormMap;
                
                if (pFormMap != null)
                {
                    for (int i = 0; i < pFormMap.ActiveLayers.Length; i++)
                    {
                        if (pFormMap.ActiveLayers[i] is LayerChart && (pFormMap.ActiveLayers[i] as LayerChart).SelectionInfos != null && (pFormMap.ActiveLayers[i] as LayerChart).SelectionInfos.Length > 0)
                        {
                            //由于此控件从地图右键菜单依然可以调用，虽然map变化了，但此时的FormMap属性页面不会自动更新，还是保持之前的FormMap值，这里做特殊处理
                            if (!object.ReferenceEquals(m_formMap, pFormMap))
                            {
                                m_formMap = pFormMap;
                            }
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch { }
            // An exception before a match leaves the result false, so the command is disabled.
            return enable;
        }
        #endregion
        #endregion
    }
}
