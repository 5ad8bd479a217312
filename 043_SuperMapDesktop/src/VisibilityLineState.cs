/*
 * Runs an interactive two-point line-of-sight analysis on either a 2D map control or a 3D scene
 * control, chosen at construction. StartVisibility saves the control's current action (and, on a
 * map, its track mode), switches the control into line or point capture and subscribes the
 * handlers. EndVisibility unsubscribes them and restores the saved map state, so the two calls
 * must come as a pair. On a map, a traced polyline is checked against the bounds and cell values
 * of the first visible grid layer before it is passed to the two-point analysis dialog. In a
 * scene, two drawn 3D points play the same role, and m_nextIsStartPoint records which endpoint
 * comes next. A right-click, a cancelled scene draw or most map action changes end the session.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.Realspace.SpatialAnalyst;
    using SuperMap.UI;

    /// <summary>
    /// 通视分析状态类
    /// </summary>
    internal class VisibilityLineState
    {
        /// <summary>
        /// 两点通视分析窗体
        /// </summary>
        private _FormTwoPointVisibleAnalyst formAppendHeight = null;

        /// <summary>
        /// 控件类型
        /// </summary>
        private ControlType m_controlType;

        /// <summary>
        /// 下一步是否为设置起点
        /// </summary>
        private bool m_nextIsStartPoint = true;

        /// <summary>
        /// 状态是否Checked
        /// </summary>
        private CheckState m_checked = CheckState.Checked;

        /// <summary>
        /// 操作前地图的跟踪模式
        /// </summary>
        private TrackMode m_beforeMode;

        /// <summary>
        /// 场景中绘制几何对象
        /// </summary>
        private _DrawGeometryOnScene m_sceneDraw;
        /// <summary>
        /// True while m_sceneDraw has its scene-control events registered by StartVisibility;
        /// EndVisibility unregisters only when this is set, so a repeated EndVisibility does not
        /// unregister a second time.
        /// </summary>
        private bool m_bSdraw;
        /// <summary>
        /// 作用地形图层集
        /// </summary>
        private DatasetGrid m_datasetGrid;

        /// <summary>
        /// 跟踪图层中对象的标签
        /// </summary>
        private string m_TrackingLayer = "BarrierPoint";

        /// <summary>
        /// 地图控件
        /// </summary>
        private MapControl m_mapControl;

        /// <summary>
        /// 三维球示控件
        /// </summary>
        private SceneControl m_sceneControl;

        /// <summary>
        /// 操作前的量算模式,地图的量算模式
        /// </summary>
        private SuperMap.UI.Action m_beforeActionMap;

        /// <summary>
        /// 三维的操作模式
        /// </summary>
        private SuperMap.UI.Action3D m_beforeActionScene;

        /// <summary>
        /// 起始点三维位置信息
        /// </summary>
        private Point3D m_startPoint3D;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="controlType">控件类型</param>
        public VisibilityLineState(ControlType controlType)
        {
            this.m_controlType = controlType;
            // A control is captured only when the active form matches controlType; otherwise both
            // controls stay null, the Map and Scene properties return false, and
            // Start/EndVisibility change little beyond the check state.
            if (m_controlType == ControlType.Map && Application.ActiveForm is IFormMap)
            {
                this.m_mapControl = (Application.ActiveForm as IFormMap).MapControl;
                this.m_sceneControl = null;
            }
            else if (controlType == ControlType.Scene && Application.ActiveForm is IFormScene)
            {
                this.m_sceneControl = (Application.ActiveForm as IFormScene).SceneControl;
                this.m_mapControl = null;
            }
            this.formAppendHeight = null;
            this.m_sceneDraw = new _DrawGeometryOnScene();
            // Placeholder until the first scene point is accepted in sceneDraw_GeometryDrawn,
            // which overwrites it with that point's coordinates.
            this.m_startPoint3D = new Point3D();
            m_bSdraw = false;
        }

        /// <summary>
        /// 开始通视分析
        /// </summary>
        public void StartVisibility()
        {
            try
            {
                if (this.Map)
                {
                    // Saved before being changed so that EndVisibility can put the user's previous
                    // track mode and action back.
                    this.m_beforeMode = this.m_mapControl.TrackMode;
                    this.m_beforeActionMap = this.m_mapControl.Action;
                    this.m_mapControl.TrackMode = TrackMode.Track;
                    // In polyline mode, MouseDown places the start marker and Tracked fires once
                    // the line is finished, which is where the analysis dialog opens.
                    this.m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
                    this.m_mapControl.Tracked += this.mapControl_Tracked;
                    this.m_mapControl.MouseClick += this.MapControl_MouseClick;
                    // Subscribed after the action is set to CreatePolyline, so that switch does
                    // not reach mapControl_ActionChanged and end the session it has just started.
                    this.m_mapControl.ActionChanged += new ActionChangedEventHandler(this.mapControl_ActionChanged);
                    this.m_mapControl.MouseDown += this.MapControl_MouseDown;
                }
                else if (this.Scene)
                {
                    this.m_beforeActionScene = this.m_sceneControl.Action;
                    // The scene stays in Pan while m_sceneDraw captures points itself; each
                    // finished point raises GeometryDrawn.
                    this.m_sceneControl.Action = SuperMap.UI.Action3D.Pan;
                    this.m_sceneDraw.DrawPoint3D(this.m_sceneControl);
                    this.m_sceneDraw.GeometryDrawn += new GeometryDrawnEventHandler(this.sceneDraw_GeometryDrawn);

                    this.m_sceneDraw.DrawActionCanceled += new EventHandler(m_sceneDraw_DrawActionCanceled);
                    m_bSdraw = true;
                    this.m_sceneControl.MouseClick += this.SceneControl_MouseClick;
                }
                this.m_checked = CheckState.Checked;
                // The grid is resolved once per session, so layers shown or hidden later are not
                // picked up until the next StartVisibility.
                this.m_datasetGrid = InitializeLayersGrid();
            }
            catch (Exception ex)
            {
                // Failures are written to the output window as a stack trace and are not rethrown;
                // a half-finished start leaves some handlers attached.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_sceneDraw_DrawActionCanceled(object sender, EventArgs e)
        {
            // Cancelling the scene draw helper ends the whole session and unhooks its handlers.
            this.EndVisibility();
        }

        /// <summary>
        /// 结束通视分析处理
        /// </summary>
        public void EndVisibility()
        {
            try
            {
                if (this.Map)
                {
                    // A start point placed without an end point leaves markers and the flag
                    // mid-pair; clearing here makes the next session begin with a start point.
                    if (!this.m_nextIsStartPoint)
                    {
                        this.m_mapControl.Map.TrackingLayer.Clear();
                        this.m_nextIsStartPoint = true;
                    }
                    this.m_mapControl.Tracked -= this.mapControl_Tracked;
                    this.m_mapControl.MouseClick -= this.MapControl_MouseClick;
                    // Removing through a new delegate instance works because delegate equality
                    // compares the target object and the method.
                    this.m_mapControl.ActionChanged -= new ActionChangedEventHandler(this.mapControl_ActionChanged);
                    this.m_mapControl.MouseDown -= this.MapControl_MouseDown;
                    // Only the map's mode and action are restored here; the scene's saved action
                    // is restored by SceneControl_MouseClick after this call.
                    this.m_mapControl.TrackMode = this.m_beforeMode;
                    this.m_mapControl.Action = this.m_beforeActionMap;
                }
                else if (this.Scene)
                {
                    if (!this.m_nextIsStartPoint)
                    {
                        this.m_sceneControl.Scene.TrackingLayer.Clear();
                        this.m_nextIsStartPoint = true;
                    }
                    if (m_bSdraw)
                    {
                        this.m_sceneDraw.UnRegisterSceneControlEvents();
                        m_bSdraw = false;
                    }
                    
                    // Unsubscribed even when m_bSdraw is false; removing a handler that is not
                    // attached has no effect.
                    this.m_sceneDraw.GeometryDrawn -= new GeometryDrawnEventHandler(this.sceneDraw_GeometryDrawn);
                    this.m_sceneDraw.DrawActionCanceled -= new EventHandler(m_sceneDraw_DrawActionCanceled);
                    this.m_sceneControl.MouseClick -= this.SceneControl_MouseClick;
                }
                this.m_checked = CheckState.Unchecked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前状态类是否为选中
        /// </summary>
        public CheckState Checked
        {
            get
            {
                return this.m_checked;
            }

            set
            {
                // Set by Start/EndVisibility, but callers can also overwrite it directly without
                // starting or ending anything.
                this.m_checked = value;
            }
        }

        /// <summary>
        /// 获取作用地形图层集
        /// </summary>
        /// <returns>DatasetGrid数据集</returns>
        private DatasetGrid InitializeLayersGrid()
        {
            // Returns the first visible grid among the map's layers, or the first visible terrain
            // layer's dataset when it is a DatasetGrid; null when none qualifies or on error.
            DatasetGrid datasetGrid = null;
            try
            {
                if (this.Map)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.m_mapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset.Type == SuperMap.Data.DatasetType.Grid && layer.IsVisible)
                        {
                            datasetGrid = layer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                }
                else if (this.Scene)
                {
                    TerrainLayers terrainLayers = this.m_sceneControl.Scene.TerrainLayers;
                    foreach (TerrainLayer terrainLayer in terrainLayers)
                    {
                        if (terrainLayer != null && terrainLayer.IsVisible)
                        {
                            // The as-cast yields null for a terrain dataset that is not a grid,
                            // and the loop still stops here, so later terrain layers are not
                            // tried.
                            datasetGrid = terrainLayer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetGrid;
        }

        /// <summary>
        /// 获取当前处理点的值
        /// </summary>
        /// <param name="point2D">点</param>
        /// <returns>Z值</returns>
        private string GetZ(Point2D point2D)
        {
            // Returns the cell value as text, or "out" when there is no grid, when the point maps
            // outside it or when reading fails; e.g. in a 100×50 grid, cell (100, 10) fails the
            // p.X < Width test and returns "out".
            string z = "out";
            try
            {
                if (m_datasetGrid != null)
                {
                    System.Drawing.Point p = m_datasetGrid.XYToGrid(point2D);

                    if (p.X >= 0 && p.Y >= 0 && p.X < m_datasetGrid.Width && p.Y < m_datasetGrid.Height)
                    {
                        // Callers compare this text with NoValue.ToString(), so the no-data test
                        // is textual and "out" never equals it.
                        z = m_datasetGrid.GetValue(p.X, p.Y).ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return z;
        }

        /// <summary>
        /// 获取Dataset范围
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <returns>Rectangle</returns>
        private Rectangle2D GetBounds(Dataset dataset)
        {
            // Projected datasets get their bottom-left and top-right corners inverse-projected to
            // geographic coordinates so the bounds can be compared with globe longitude/latitude;
            // geographic and non-earth datasets, and any failed conversion, keep the original
            // bounds.
            Rectangle2D bounds = dataset.Bounds;
            try
            {
                if ((dataset.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) && (dataset.PrjCoordSys.Type != PrjCoordSysType.NonEarth))
                {
                    Point2Ds pointArrays = new Point2Ds();
                    pointArrays.Add(new Point2D(dataset.Bounds.Left, dataset.Bounds.Bottom));
                    pointArrays.Add(new Point2D(dataset.Bounds.Right, dataset.Bounds.Top));
                    CoordSysTranslator.Inverse(pointArrays, dataset.PrjCoordSys);
                    bounds = new Rectangle2D(pointArrays[0], pointArrays[1]);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bounds;
        }

        /// <summary>
        /// 获取是否为地图
        /// </summary>
        private bool Map
        {
            get
            {
                // Both this and Scene require the matching control type and a live control, so
                // after the form's control is disposed, Start/EndVisibility skip all control work.
                return (this.m_controlType == ControlType.Map) && (this.m_mapControl != null && !this.m_mapControl.IsDisposed);
            }
        }

        /// <summary>
        /// 获取是否为三维球
        /// </summary>
        private bool Scene
        {
            get
            {
                return (this.m_controlType == ControlType.Scene) && (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed);
            }
        }

        #region 地图相关事件处理

        /// <summary>
        /// 地图控件鼠标点击事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件</param>
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Left presses alternate: the first clears the tracking layer and places the start
                // marker; the second only flips the flag, because the end marker is added in
                // mapControl_Tracked.
                if (e.Button == MouseButtons.Left)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    GeoPoint point = new GeoPoint();
                    // The position comes from the screen cursor converted to client and then map
                    // coordinates, not from e.X/e.Y.
                    Point2D ptMap = formMap.MapControl.Map.PixelToMap(formMap.MapControl.PointToClient(Cursor.Position));
                    point.X = ptMap.X;
                    point.Y = ptMap.Y;
                    if (m_nextIsStartPoint)
                    {
                        formMap.MapControl.Map.TrackingLayer.Clear();
                        point.Style = VisibilityStyle.FromViewPoint;
                        formMap.MapControl.Map.TrackingLayer.Add(point, "FromViewPoint");
                        formMap.MapControl.Map.RefreshTrackingLayer();
                        this.m_nextIsStartPoint = false;
                    }
                    else
                    {
                        m_nextIsStartPoint = true;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion


        #region 三维相关事件处理

        /// <summary>
        /// 三维球控件鼠标点击事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件</param>
        private void SceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click ends the session and then restores the 3D action saved at start, which
            // EndVisibility itself does not do for scenes.
            if (e.Button == MouseButtons.Right)
            {
                this.EndVisibility();
                this.m_sceneControl.Action = this.m_beforeActionScene;
            }
        }

        #endregion

        #region 地图相关事件处理

        /// <summary>
        /// 地图控件鼠标点击事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件</param>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // EndVisibility also restores the map's saved action and track mode.
                this.EndVisibility();
            }
        }

        /// <summary>
        /// 地图控件Track事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件</param>
        private void mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Lines finished after the action has left CreatePolyline are ignored.
                if (formMap.MapControl.Action == SuperMap.UI.Action.CreatePolyline)
                {
                    GeoLine geoLine = e.Geometry as GeoLine;
                    if (geoLine != null && this.m_datasetGrid != null)
                    {
                        // geoLine[0][0] and geoLine[0][1] are the first two vertices of the first
                        // part; both must lie inside the grid's bounds, and any further vertices
                        // are ignored.
                        if ((m_datasetGrid.Bounds.Contains(geoLine[0][0].X, geoLine[0][0].Y)) && (m_datasetGrid.Bounds.Contains(geoLine[0][1].X, geoLine[0][1].Y)))
                        {
                            // A NoValue cell at either endpoint makes the line unusable, so it is
                            // reported and the drawn markers are cleared.
                            if (GetZ(geoLine[0][0]) == m_datasetGrid.NoValue.ToString() || GetZ(geoLine[0][1]) == m_datasetGrid.NoValue.ToString())
                            {
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                                formMap.MapControl.Map.TrackingLayer.Clear();
                            }
                            else
                            {
                                GeoPoint point = new GeoPoint();
                                // The end marker is placed at the current cursor position, not at
                                // geoLine[0][1].
                                Point2D ptMap = formMap.MapControl.Map.PixelToMap(formMap.MapControl.PointToClient(Cursor.Position));
                                point.X = ptMap.X;
                                point.Y = ptMap.Y;
                                point.Style = VisibilityStyle.ToViewPoint;
                                formMap.MapControl.Map.TrackingLayer.Add(point, "ToViewPoint");
                                formMap.MapControl.Map.RefreshTrackingLayer();
                                formAppendHeight = new _FormTwoPointVisibleAnalyst();
                                formAppendHeight.SourceLine = geoLine;
                                formAppendHeight.AnalystDataset = this.m_datasetGrid;
                                // The dialog is modal; on Cancel the markers are cleared,
                                // otherwise they stay on the map.
                                if (formAppendHeight.ShowDialog() == DialogResult.Cancel)
                                {
                                    formMap.MapControl.Map.TrackingLayer.Clear();
                                    formMap.MapControl.Refresh();
                                }
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                            formMap.MapControl.Map.TrackingLayer.Clear();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion


        /// <summary>
        /// 绘制完成后的事件处理
        /// </summary>
        /// <param name="sender">触发者 </param>
        /// <param name="e">被触发的时间</param>
        private void sceneDraw_GeometryDrawn(object sender, GeometryDrawnEventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                SuperMap.Data.GeoPoint3D startPoint3D = e.Geometry as SuperMap.Data.GeoPoint3D;
                if (startPoint3D != null && this.m_datasetGrid != null)
                {
                    Rectangle2D bounds;
                    bounds = new Rectangle2D();
                    // On a globe, scene coordinates are longitude/latitude, so a projected grid's
                    // bounds are converted first; a flat scene uses the stored bounds.
                    if (formScene.SceneControl.Scene.Type == SceneType.Globe)
                    {
                        bounds = GetBounds(this.m_datasetGrid);
                    }
                    else
                    {
                        bounds = this.m_datasetGrid.Bounds;
                    }


                    if (!bounds.Contains(startPoint3D.X, startPoint3D.Y)) //是否在作用数据集的范围内
                    {
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                    }
                    else
                    {
                        //空数据为NoValue
                        if (formScene.SceneControl.Scene.GetAltitude(startPoint3D.X, startPoint3D.Y).ToString() == m_datasetGrid.NoValue.ToString())
                        {
                            Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                        }

                        else
                        {
                            if (this.m_nextIsStartPoint)
                            {
                                int count = formScene.SceneControl.Scene.TrackingLayer.Count;
                                // Iterating from the last index down keeps the indices of entries
                                // not yet visited valid after each Remove.
                                for (int i = count - 1; i >= 0; i--)
                                {
                                    string tag = formScene.SceneControl.Scene.TrackingLayer.GetTag(i);
                                    // Only entries whose tag contains one of these substrings are
                                    // removed, leaving unrelated tracking objects in place.
                                    if (tag.Contains("VisibilityPoint") || tag.Contains("BarrierPoint") || tag.Contains("VisibilityLine") || tag.Contains("startAddition") || tag.Contains("FromPoint") || tag.Contains("endAddition") || tag.Contains("ToPoint"))
                                    {
                                        formScene.SceneControl.Scene.TrackingLayer.Remove(i);
                                    }
                                }
                                startPoint3D.Style3D = VisibilityStyle.FromViewPoint3D;
                                startPoint3D.Style3D.AltitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                                formScene.SceneControl.Scene.TrackingLayer.Add(startPoint3D, this.m_TrackingLayer);
                                // The coordinates are copied into a Point3D because the geometry
                                // is disposed a few lines later.
                                this.m_startPoint3D = new Point3D(startPoint3D.X, startPoint3D.Y, startPoint3D.Z);
                                this.m_nextIsStartPoint = false;
                                startPoint3D.Dispose();
                            }
                            else
                            {
                                startPoint3D.Style3D = VisibilityStyle.ToViewPoint3D;
                                startPoint3D.Style3D.AltitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                                formScene.SceneControl.Scene.TrackingLayer.Add(startPoint3D, this.m_TrackingLayer);
                                Point3Ds point3Ds = new Point3Ds();
                                point3Ds.Add(this.m_startPoint3D);
                                // The end point is given Z 0.0 rather than the drawn height.
                                point3Ds.Add(new Point3D(startPoint3D.X, startPoint3D.Y, 0.0));
                                GeoLine3D geoLine = new GeoLine3D(point3Ds);
                                this.formAppendHeight = new _FormTwoPointVisibleAnalyst();
                                // The dialog receives only the 2D positions of both endpoints,
                                // plus the grid to analyse.
                                this.formAppendHeight.StartPoint = new Point2D(this.m_startPoint3D.X, m_startPoint3D.Y);
                                this.formAppendHeight.EndPoint = new Point2D(startPoint3D.X, startPoint3D.Y);

                                this.formAppendHeight.AnalystDataset = this.m_datasetGrid;
                                startPoint3D.Dispose();
                                // The dialog is modal; on Cancel all visibility markers are
                                // removed and the scene is redrawn.
                                if (this.formAppendHeight.ShowDialog() == DialogResult.Cancel)
                                {
                                    int count = formScene.SceneControl.Scene.TrackingLayer.Count;
                                    for (int i = count - 1; i >= 0; i--)
                                    {
                                        string tag = formScene.SceneControl.Scene.TrackingLayer.GetTag(i);
                                        if (tag.Contains("VisibilityPoint") || tag.Contains("BarrierPoint") || tag.Contains("VisibilityLine") || tag.Contains("startAddition") || tag.Contains("FromPoint") || tag.Contains("endAddition") || tag.Contains("ToPoint"))
                                        {
                                            formScene.SceneControl.Scene.TrackingLayer.Remove(i);
                                        }
                                    }
                                    formScene.SceneControl.Refresh();
                                }
                                // Reset whatever the dialog returned, so the next drawn point
                                // always starts a new pair.
                                this.m_nextIsStartPoint = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 操作发生改变时
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件</param>
        private void mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                // Changes made while the middle button is held, or away from Pan, leave the
                // session running.
                if (Control.MouseButtons != MouseButtons.Middle)
                {
                    if (e.OldAction != SuperMap.UI.Action.Pan)
                    {
                        this.EndVisibility();
                        // EndVisibility restores the action saved at start, so the action the user
                        // just chose is applied again afterwards.
                        this.m_mapControl.Action = e.NewAction;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
