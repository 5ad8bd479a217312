/*
 * Lets the user pick two points on the active 2D map or 3D scene and then opens a path analysis
 * dialog for them over a grid dataset. The constructor binds to whichever control the active form
 * holds. StartAnalyst hooks tracking or scene-drawing events and caches a grid, and EndAnalyst
 * unhooks them and restores the control's mode. The shared flag m_nextIsStartPoint makes clicks
 * alternate: the first accepted point is stored and drawn, and the second opens the dialog chosen
 * by FormType with both points and the grid, then ends the session. Points outside the grid bounds
 * or on no-value cells are rejected with a message, and a right click ends the session early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using SuperMap.Realspace;


namespace SuperMap.Desktop
{
     //DEM两点间最短路径分析
    class DEMCostPathLineManager
    {
        /// <summary>
        /// True when the next accepted point becomes the start point. It turns false once a start
        /// marker is drawn, which also tells EndAnalyst that the tracking layer holds markers to
        /// clear.
        /// </summary>
        private bool m_nextIsStartPoint;
        /// <summary>
        /// Captures a 3D point click on the scene and raises GeometryDrawn. m_bSdraw records
        /// whether its scene events are registered, so EndAnalyst unregisters them only once.
        /// </summary>
        private _DrawGeometryOnScene m_sceneDraw;
        private bool m_bSdraw;
        /// <summary>
        /// Grid used for the bounds and no-value checks and handed to the dialog. StartAnalyst sets
        /// it, and on the map it is replaced on every tracked point.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        private SceneControl m_sceneControl;
        private MapControl m_mapControl;
        /// <summary>
        /// Scene action saved by StartAnalyst and put back by EndAnalyst.
        /// </summary>
        private Action3D m_beforeActionScene;
        /// <summary>
        /// Start point kept between the first and second accepted clicks.
        /// </summary>
        private Point2D m_startPoint;
        private System.Type m_formType;
        /// <summary>
        /// Tag under which scene markers are added to the tracking layer.
        /// </summary>
        private string m_trackingLayerPointTag = "SurfacePathLine_Point";

        /// <summary>
        /// Chooses which dialog the second point opens. Null or any other type draws the points but
        /// opens no dialog. Setting the cost path form type switches the scene marker tag, and
        /// setting another type later does not switch it back.
        /// </summary>
        internal System.Type FormType
        {
            set
            {
                m_formType = value;
                if (value == typeof(_FormCostPathLine))
                {
                    m_trackingLayerPointTag = "CostPathLine_Point";
                }
            }
            get { return m_formType; }
        }

        /// <summary>
        /// True only while a map control was found and is not yet disposed; Scene is the same test
        /// for the scene control. Every entry point tests Map before Scene.
        /// </summary>
        private bool Map
        {
            get { return m_mapControl != null && !m_mapControl.IsDisposed; }
        }

        private bool Scene
        {
            get { return m_sceneControl != null && !m_sceneControl.IsDisposed; }
        }

        /// <summary>
        /// Binds to the control of the form that is active at construction time. If that form is
        /// neither a map nor a scene form, both controls stay null, and StartAnalyst and EndAnalyst
        /// then do no control work.
        /// </summary>
        public DEMCostPathLineManager()
        {
            m_nextIsStartPoint = true;
            if (Application.ActiveForm is IFormScene)
            {
                m_sceneControl = ((IFormScene)Application.ActiveForm).SceneControl;
                m_mapControl = null;
            }
            else
            {
                if (Application.ActiveForm is IFormMap)
                {
                    m_mapControl = ((IFormMap)Application.ActiveForm).MapControl;
                    m_sceneControl = null;
                }
            }
            m_sceneDraw = new _DrawGeometryOnScene();
            m_startPoint = new Point2D();
            m_bSdraw = false;
        }

        /// <summary>
        /// On a map, switches to tracking while panning so that each click raises Tracked. On a
        /// scene, saves the current action and starts 3D point capture. Exceptions are written to
        /// the output window and otherwise swallowed.
        /// </summary>
        public void StartAnalyst()
        {
            try
            {
                if (Map)
                {
                    m_mapControl.TrackMode = TrackMode.Track;
                    m_mapControl.Action = SuperMap.UI.Action.Pan2;//在平移状态下追踪绘面
                    m_mapControl.Tracked += new TrackedEventHandler(mapControl_Tracked);
                    m_mapControl.KeyDown += new KeyEventHandler(m_mapControl_KeyDown);
                    m_mapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
                    m_mapControl.ActionChanged += new ActionChangedEventHandler(mapControl_ActionChanged);
                }
                else if (Scene)
                {
                    m_beforeActionScene = m_sceneControl.Action;
                    m_sceneDraw.GeometryDrawn += new GeometryDrawnEventHandler(sceneDraw_GeometryDrawn);
                    m_sceneDraw.DrawPoint3D(m_sceneControl);
                    m_bSdraw = true;
                    m_sceneControl.MouseClick += new MouseEventHandler(SceneControl_MouseClick);

                }
                // The grid lookup runs after the events are hooked, so a failure here still leaves
                // the handlers attached.
                m_datasetGrid = InitializeLayersGrid();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// Escape ends the session on the map only; the scene has no key handler.
        /// </summary>
        private void m_mapControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                EndAnalyst();
            }
        }

        public void EndAnalyst()
        {
            try
            {
                if (Map)
                {
                    //清DEM路径分析后跟踪图层占用内存
                    if (!m_nextIsStartPoint)
                    {
                        m_mapControl.Map.TrackingLayer.Clear();
                        m_nextIsStartPoint = true;
                    }

                    // Removal works with new delegate instances because delegates compare equal by
                    // target and method.
                    m_mapControl.Tracked -= new TrackedEventHandler(mapControl_Tracked);
                    m_mapControl.KeyDown -= new KeyEventHandler(m_mapControl_KeyDown);
                    m_mapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                    m_mapControl.ActionChanged -= new ActionChangedEventHandler(mapControl_ActionChanged);
                    //恢复地图追踪模式
                    m_mapControl.TrackMode = TrackMode.Edit;
                    // The map returns to edit tracking and the Select action, not to an action
                    // saved at start as the scene branch does.
                    m_mapControl.Action = SuperMap.UI.Action.Select;
                }
                else if (Scene)
                {
                    //恢复三维的动作
                    m_sceneControl.Action = m_beforeActionScene;

                    // Markers are cleared only when a start point is pending. After a finished
                    // pair the flag is already true, so the scene keeps its markers.
                    if (!m_nextIsStartPoint)
                    {
                        m_sceneControl.Scene.TrackingLayer.Clear();
                        m_sceneControl.Scene.Refresh();
                        m_nextIsStartPoint = true;
                    }
                    // Skips unregistering when the second point has already stopped capture.
                    if (m_bSdraw)
                    {
                        m_sceneDraw.UnRegisterSceneControlEvents();
                        m_bSdraw = false;
                    }
                    m_sceneDraw.GeometryDrawn -= new GeometryDrawnEventHandler(sceneDraw_GeometryDrawn);
                    m_sceneControl.MouseClick -= new MouseEventHandler(SceneControl_MouseClick);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// For projected datasets, runs the lower-left and upper-right corners through the inverse
        /// projection so that the rectangle is in geographic coordinates. Geographic and non-earth
        /// datasets return their raw bounds, and so does any failure, because rect is assigned
        /// before the try.
        /// </summary>
        private Rectangle2D GetBounds(Dataset dataset)
        {
            Rectangle2D rect = dataset.Bounds;
            try
            {
                if (dataset.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude
                && dataset.PrjCoordSys.Type != PrjCoordSysType.NonEarth)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(new Point2D(dataset.Bounds.Left, dataset.Bounds.Bottom));
                    points.Add(new Point2D(dataset.Bounds.Right, dataset.Bounds.Top));
                    CoordSysTranslator.Inverse(points, dataset.PrjCoordSys);
                    rect = new Rectangle2D(points[0], points[1]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return rect;
        }

        /// <summary>
        /// Returns the cell value at a map point as text, or "out" when no grid is loaded, the
        /// point maps to a row or column outside 0..Width-1 or 0..Height-1, or the lookup throws.
        /// For example, a column of -1, or a column equal to Width, fails the range check and
        /// yields "out".
        /// </summary>
        private string GetZ(Point2D point2D)
        {
            string strZ = "out";
            try
            {
                if (m_datasetGrid != null)
                {
                    System.Drawing.Point point = m_datasetGrid.XYToGrid(point2D);
                    if (point.X >= 0 && point.Y >= 0 && point.X < m_datasetGrid.Width && point.Y < m_datasetGrid.Height)
                    {
                        strZ = m_datasetGrid.GetValue(point.X, point.Y).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strZ;

        }

        //获取表面类型－Grid数据集
        private DatasetGrid InitializeLayersGrid()
        {
            // Picks the first visible grid layer on the map or the first visible terrain layer on
            // the scene, and returns null when none is found. A visible terrain layer whose
            // dataset is not a grid still stops the loop, with a null result.
            DatasetGrid datasetGrid = null;
            try
            {
                if (Map)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // Layers are tested in the order MapWrap.GetLayers returns them.
                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            datasetGrid = layer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                }
                else if (Scene)
                {
                    TerrainLayers terrainLayers = m_sceneControl.Scene.TerrainLayers;
                    foreach (TerrainLayer terrainLayer in terrainLayers)
                    {
                        if (terrainLayer != null && terrainLayer.IsVisible)
                        {
                            datasetGrid = terrainLayer.Dataset as DatasetGrid;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetGrid;

        }

        //根据鼠标左键画线
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            // On a left press while a start point is awaited, converts the cursor position to map
            // coordinates and draws it as the start marker. Exceptions are discarded without
            // output.
            try
            {
                if (e.Button == MouseButtons.Left && m_nextIsStartPoint)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // Uses the live cursor position converted to client coordinates rather than
                    // the event's own location.
                    SuperMap.Data.Point2D point2D = formMap.MapControl.Map.PixelToMap(formMap.MapControl.PointToClient(System.Windows.Forms.Cursor.Position));
                    GeoPoint geoPoint = new GeoPoint();
                    geoPoint.X = point2D.X;
                    geoPoint.Y = point2D.Y;

                    if (m_nextIsStartPoint)
                    {
                        formMap.MapControl.Map.TrackingLayer.Clear();
                        geoPoint.Style = VisibilityStyle.FromViewPoint;
                        formMap.MapControl.Map.TrackingLayer.Add(geoPoint, "FromViewPoint");
                        formMap.MapControl.Map.RefreshTrackingLayer();
                        m_nextIsStartPoint = false;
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

        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                EndAnalyst();
            }
        }

        /// <summary>
        /// Handles each point tracked while the map is in Pan2. It reloads the grid, rejects bad
        /// points, and then either records the start point or, on the second point, opens the
        /// dialog and ends the session.
        /// </summary>
        private void mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.Pan2)
                {
                    // Fetched again on each point so that layers added or hidden since
                    // StartAnalyst are taken into account. With no grid, the user is asked to add
                    // a layer.
                    m_datasetGrid = GetFirstDatasetGrid();
                    if (m_datasetGrid != null)
                    {
                        GeoPoint geoPoint = e.Geometry as GeoPoint;
                        // The map point is tested against the dataset's raw bounds, unlike the
                        // scene branch, which uses GetBounds.
                        if (!m_datasetGrid.Bounds.Contains(geoPoint.X, geoPoint.Y))
                        {
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                            return;
                        }
                        // The cell value and NoValue are compared as text, so both must format
                        // identically to match.
                        if (GetZ(geoPoint.InnerPoint) == m_datasetGrid.NoValue.ToString())
                        {
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                            // Clearing here also removes a start marker that is already drawn.
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            return;
                        }

                        if (m_nextIsStartPoint)
                        {
                            m_startPoint = geoPoint.InnerPoint;
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            geoPoint.Style = VisibilityStyle.FromViewPoint;
                            formMap.MapControl.Map.TrackingLayer.Add(geoPoint, "FromViewPoint");
                            formMap.MapControl.Map.RefreshTrackingLayer();
                            m_nextIsStartPoint = false;
                        }
                        else
                        {
                            // The end marker is drawn before the modal dialog opens. The dialog's
                            // result is not used on the map.
                            Point2D tPoint = geoPoint.InnerPoint;
                            geoPoint.Style = VisibilityStyle.ToViewPoint;
                            formMap.MapControl.Map.TrackingLayer.Add(geoPoint, "ToViewPoint");
                            formMap.MapControl.Map.RefreshTrackingLayer();
                            if (m_formType != null)
                            {
                                if (m_formType == typeof(_FormSurfacePathLine))
                                {
                                    _FormSurfacePathLine formAnalysis = new _FormSurfacePathLine();
                                    formAnalysis.StartPoint = m_startPoint;
                                    formAnalysis.EndPoint = tPoint;
                                    formAnalysis.AnalystDataset = m_datasetGrid;
                                    formAnalysis.ShowDialog();
                                }
                                else if (m_formType == typeof(_FormCostPathLine))
                                {
                                    _FormCostPathLine formAnalysis = new _FormCostPathLine();
                                    formAnalysis.StartPoint = m_startPoint;
                                    formAnalysis.EndPoint = tPoint;
                                    formAnalysis.AnalystDataset = m_datasetGrid;
                                    formAnalysis.ShowDialog();
                                }
                            }
                            // Unhooks the handlers directly instead of calling EndAnalyst, so
                            // another pair of points needs a new StartAnalyst call.
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            m_nextIsStartPoint = true;
                            formMap.MapControl.Refresh();
                            m_mapControl.Tracked -= new TrackedEventHandler(mapControl_Tracked);
                            m_mapControl.KeyDown -= new KeyEventHandler(m_mapControl_KeyDown);
                            m_mapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                            m_mapControl.ActionChanged -= new ActionChangedEventHandler(mapControl_ActionChanged);
                            m_mapControl.MouseDown -= new MouseEventHandler(MapControl_MouseDown);
                            m_mapControl.TrackMode = TrackMode.Edit;
                            m_mapControl.Action = SuperMap.UI.Action.Select;

                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CostPathLineMsg_AddLayer);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 追踪时改变了当前的Action将关闭大部分分析
        /// </summary>
        private void mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                // A drag with the middle button, or a change away from plain Pan, does not end the
                // session. Otherwise EndAnalyst sets Select and the requested action is then
                // applied again. EndAnalyst removes this handler before changing the action, so
                // its own switch to Select does not re-enter here.
                if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != SuperMap.UI.Action.Pan)
                {
                    EndAnalyst();
                    // The sender is the map control, which receives the new action again.
                    MapControl map = sender as MapControl;
                    if (map != null)
                        map.Action = e.NewAction;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Right click on the scene ends the session.
        /// </summary>
        private void SceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                EndAnalyst();
            }
        }

        /// <summary>
        /// Scene counterpart of mapControl_Tracked. It validates the captured 3D point, draws the
        /// start marker the first time, and the second time draws the end marker, opens the dialog
        /// and stops capture. It uses the grid cached by StartAnalyst and does not fetch it again.
        /// </summary>
        private void sceneDraw_GeometryDrawn(object sender, GeometryDrawnEventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                GeoPoint3D geoPoint3D = e.Geometry as GeoPoint3D;
                if (geoPoint3D != null && m_datasetGrid != null)
                {
                    // Scene points are compared with the geographic bounds from GetBounds.
                    if (!GetBounds(m_datasetGrid).Contains(geoPoint3D.X, geoPoint3D.Y))
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                        return;
                    }
                    // The height comes from the scene's terrain, not from the grid cell, and is
                    // compared with NoValue as text.
                    double z = formScene.SceneControl.Scene.GetAltitude(geoPoint3D.X, geoPoint3D.Y);
                    if (z.ToString() == m_datasetGrid.NoValue.ToString())
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                        return;
                    }
                    if (m_nextIsStartPoint)
                    {
                        //先清分析结果和终点的追踪图层
                        formScene.SceneControl.Scene.TrackingLayer.Clear();
                        //设置点样式
                        geoPoint3D.Style3D = new GeoStyle3D(VisibilityStyle.FromViewPoint3D);
                        // The marker icon path is built from the application's base directory.
                        geoPoint3D.Style3D.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/SelectToViewPoint3D.png");
                        geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;

                        //加入追踪图层
                        formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_trackingLayerPointTag);
                        // The start point is copied into m_startPoint before the geometry is
                        // disposed.
                        m_startPoint = new Point2D(geoPoint3D.X, geoPoint3D.Y);
                        m_nextIsStartPoint = false;
                        geoPoint3D.Dispose();
                    }
                    else
                    {
                        geoPoint3D.Style3D = VisibilityStyle.ToViewPoint3D;
                        geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_trackingLayerPointTag);

                        //运行参数设置窗口
                        DialogResult result = DialogResult.Cancel;
                        // result stays Cancel when no dialog type matches, so the markers are then
                        // cleared below.
                        if (m_formType != null)
                        {
                            if (m_formType == typeof(_FormSurfacePathLine))
                            {
                                _FormSurfacePathLine formAnalysis = new _FormSurfacePathLine();
                                formAnalysis.StartPoint = m_startPoint;
                                formAnalysis.EndPoint = new Point2D(geoPoint3D.X, geoPoint3D.Y);
                                formAnalysis.AnalystDataset = m_datasetGrid;
                                result = formAnalysis.ShowDialog();

                            }
                            else if (m_formType == typeof(_FormCostPathLine))
                            {
                                _FormCostPathLine formAnalysis = new _FormCostPathLine();
                                formAnalysis.StartPoint = m_startPoint;
                                formAnalysis.EndPoint = new Point2D(geoPoint3D.X, geoPoint3D.Y);
                                formAnalysis.AnalystDataset = m_datasetGrid;
                                result = formAnalysis.ShowDialog();
                            }
                        }
                        // Only a cancelled dialog clears the markers. Any other result leaves them
                        // on the scene, and with m_nextIsStartPoint reset to true, EndAnalyst will
                        // not clear them.
                        if (result == DialogResult.Cancel)
                        {
                            formScene.SceneControl.Scene.TrackingLayer.Clear();
                            formScene.SceneControl.Scene.Refresh();
                        }
                        geoPoint3D.Dispose();
                        m_nextIsStartPoint = true;

                        // Stops capture and unhooks both events so that the session ends after one
                        // pair. The saved scene action is restored only by EndAnalyst.
                        m_sceneDraw.UnRegisterSceneControlEvents();
                        m_bSdraw = false;
                        m_sceneDraw.GeometryDrawn -= new GeometryDrawnEventHandler(sceneDraw_GeometryDrawn);
                        m_sceneControl.MouseClick -= new MouseEventHandler(SceneControl_MouseClick);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //依次获取第一个可见的当前显示的地图或者场景中的Grid数据集
        private DatasetGrid GetFirstDatasetGrid()
        {
            // Reads the active form instead of the stored controls. On a map it takes the first
            // visible grid layer. On a scene it takes the first grid dataset layer regardless of
            // visibility, and falls back to the first grid terrain layer. It returns null
            // otherwise.
            DatasetGrid surfaceDataset = null;
            if (Application.ActiveForm is IFormMap)
            {
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers((Application.ActiveForm as IFormMap).MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                    {
                        surfaceDataset = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
            }
            else
            {
                IFormScene fScene = Application.ActiveForm as IFormScene;
                if(fScene != null)
                {
                    foreach (Layer3D layer in fScene.SceneControl.Scene.Layers)
                    {
                        Layer3DDataset layer3D = layer as Layer3DDataset;
                        if (layer3D != null && layer3D.Dataset.Type == DatasetType.Grid)
                        {
                            surfaceDataset = layer3D.Dataset as DatasetGrid;
                            break;
                        }
                    }
                    if (surfaceDataset == null)
                    {
                        foreach (TerrainLayer layer in fScene.SceneControl.Scene.TerrainLayers)
                        {
                            if (layer.Dataset.Type == DatasetType.Grid)
                            {
                                surfaceDataset = layer.Dataset as DatasetGrid;
                                break;
                            }
                        }
                    }
                }
            }
            return surfaceDataset;
        }
    }
}
