/*
 * Runs interactive geometry drawing inside a 3D scene control. Create hooks the mouse and key
 * events of the form and the control and switches the control into tracking mode, and EndCreate
 * unhooks them, clears the tracking layer and returns to panning. Mouse moves turn the cursor into
 * a drawing parameter through InputManager, ask the current drawing for a preview and put it on
 * the scene's tracking layer under fixed tags. Left clicks, Enter and typed values feed parameters
 * to AddStep; once the drawing is complete, AddGeometry writes the geometry to the active editable
 * dataset layer and selects it. In globe scenes with a projected dataset, picked coordinates are
 * projected forward into the dataset's system and previews are projected back for display.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维场景绘制管理类 
    /// </summary>
    internal class GeometryDrawingManagerScene : GeometryDrawingManagerBase
    {
        /// <summary>
        /// 几何跟踪临时对象的标记常量
        /// </summary>
        private const string g_tagGeometry = "_CreateGeometryTagGeometry";

        /// <summary>
        /// 场景控件
        /// </summary>
        private SceneControl m_sceneControl;

        /// <summary>
        /// 带数据维护和维持二维三维图层绘制的场景窗体
        /// </summary>
        private IFormScene m_formScene;

        /// <summary>
        /// 标识是否是通过输入数值绘制几何对象
        /// </summary>
        private bool m_isByInput = false;

        /// <summary>
        /// 三维场景绘制管理类构造方法
        /// </summary>
        public GeometryDrawingManagerScene(IFormScene formScene)
        {
            // The form must also be a Form, because Create and EndCreate cast it to hook and
            // unhook its KeyUp event.
            m_formScene = formScene;
            m_sceneControl = formScene.SceneControl;
            InitializeBase(m_sceneControl);

            // Starts false so clicks take their point from the cursor; the Enter and typed-input
            // paths set it true, after which DoPointInput uses InputManager's parameter unchanged.
            m_isByInput = false;
        }

        /// <summary>
        /// Each read copies the altitude mode of the active dataset layer's vector style onto the
        /// base style object, so assistant lines follow the layer's altitude handling; other layers
        /// leave the base style untouched.
        /// </summary>
        public override GeoStyle3D AssistantLineStyle3D
        {
            get
            {
                Layer3D layer3d = this.m_sceneControl.ActiveEditableLayer;
                if (layer3d != null && layer3d.Type == Layer3DType.Dataset)
                {
                    Layer3DDataset layer3dDataset = layer3d as Layer3DDataset;
                    Layer3DSettingVector layerSetting = layer3dDataset.AdditionalSetting as Layer3DSettingVector;
                    if (layerSetting != null && layerSetting.Style != null)
                    {
                        base.AssistantLineStyle3D.AltitudeMode = layerSetting.Style.AltitudeMode;
                    }
                }
                return base.AssistantLineStyle3D;
            }
            set
            {
                base.AssistantLineStyle3D = value;
            }
        }

        /// <summary>
        /// Works like AssistantLineStyle3D: the tracked preview takes the altitude mode of the
        /// active vector dataset layer, written into the base style on every read.
        /// </summary>
        public override GeoStyle3D TrackingStyle3D
        {
            get
            {
                Layer3D layer3d = this.m_sceneControl.ActiveEditableLayer;
                if (layer3d != null && layer3d.Type == Layer3DType.Dataset)
                {
                    Layer3DDataset layer3dDataset = layer3d as Layer3DDataset;
                    Layer3DSettingVector layerSetting = layer3dDataset.AdditionalSetting as Layer3DSettingVector;
                    if (layerSetting != null && layerSetting.Style != null)
                    {
                        base.TrackingStyle3D.AltitudeMode = layerSetting.Style.AltitudeMode;
                    }
                }
                return base.TrackingStyle3D;
            }
            set
            {
                base.TrackingStyle3D = value;
            }
        }

        protected override void Create(GeometryDrawing geometryDrawing)
        {
            base.Create(geometryDrawing);
            // Tracking mode with the Select action routes clicks to the drawing handlers below
            // instead of scene navigation.
            m_sceneControl.TrackMode = TrackMode3D.Track;
            m_sceneControl.Action = SuperMap.UI.Action3D.Select;
            m_sceneControl.IsCursorCustomized = true;

            ((Form)m_formScene).KeyUp += new KeyEventHandler(FormScene_KeyUp);
            // Each handler added here is removed in EndCreate; removing a new delegate instance
            // works because delegates compare equal by target and method.
            m_sceneControl.MouseMove += new MouseEventHandler(SceneControl_MouseMove);
            m_sceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
            m_sceneControl.KeyUp += new KeyEventHandler(SceneControl_KeyUp);
            m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
        }

        /// <summary>
        /// 界面绘制环境下， 鼠标滚轮无法放大缩小场景的bug。
        /// 界面用dll方式打开的，和exe方式模拟三维绘面是不一样的。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            try
            {
                // When the action changes while the middle button is not held and the old action
                // was not Pan3D, the drawing is dropped and the newly chosen action is kept.
                if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != SuperMap.UI.Action3D.Pan3D)
                {
                    CurrentGeometryDrawing = null;
                    m_sceneControl.Action = e.NewAction;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void EndCreate()
        {
            ((Form)m_formScene).KeyUp -= new KeyEventHandler(FormScene_KeyUp);
            // Mirrors the subscriptions made in Create, so repeated Create/EndCreate cycles do not
            // stack handlers.
            m_sceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
            m_sceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
            m_sceneControl.KeyUp -= new KeyEventHandler(SceneControl_KeyUp);
            m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

            // The tracking layer is cleared so no preview stays on screen after drawing ends, and
            // Pan3D gives normal navigation back.
            m_sceneControl.Scene.TrackingLayer.Clear();
            m_sceneControl.TrackMode = TrackMode3D.None;
            m_sceneControl.Action = SuperMap.UI.Action3D.Pan3D;
            m_sceneControl.IsCursorCustomized = false;

            base.EndCreate();
        }

        /// <summary>
        /// 重置绘制
        /// </summary>
        public void Reset()
        {
            // Does nothing when no drawing is active; otherwise it clears the collected parameters
            // and the preview, then points the input panel at the drawing's parameter method after
            // reset.
            if (CurrentGeometryDrawing != null)
            {
                CurrentGeometryDrawing.Reset();
                m_sceneControl.Scene.TrackingLayer.Clear();
                CurrentInputMethod = CurrentGeometryDrawing.CurrentParameterMethod.Clone();
                InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
            }
        }

        /// <summary>
        /// 撤销上一步操作
        /// </summary>
        public void Undo()
        {
            // Expects a current drawing. The preview is cleared because it was built from the
            // undone parameter; the next mouse move rebuilds it.
            CurrentGeometryDrawing.Undo();
            m_sceneControl.Scene.TrackingLayer.Clear();
        }

        /// <summary>
        /// 恢复下一步操作
        /// </summary>
        public void Redo()
        {
            CurrentGeometryDrawing.Redo();
            m_sceneControl.Scene.TrackingLayer.Clear();
        }

        private void FormScene_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the form passes a synthetic left click at the cursor position to the scene
            // control, with m_isByInput set so the value in the input box is what gets committed.
            if (e.KeyCode == Keys.Enter)
            {

                m_isByInput = true;
                Point locationPoint = m_sceneControl.PointToClient(Cursor.Position);
                MouseEventArgs e1 = new MouseEventArgs(MouseButtons.Left, 1, locationPoint.X, locationPoint.Y, 0);
                m_sceneControl.DoMouseDown(e1);
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp || (e.KeyData == (Keys.Tab | Keys.Shift)))
            {
                // Up, PageUp and exactly Shift+Tab move the input box focus one way; Down,
                // PageDown and a plain Tab move it the other. Comparing KeyData means extra
                // modifiers do not match.
                InputManager.SetTextBoxFocus(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown || (e.KeyData == (Keys.Tab)))
            {
                InputManager.SetTextBoxFocus(false);
            }
        }

        protected override void InputManager_Inputed(object sender, InputedEventArgs e)
        {
            // A committed typed value goes through DoPointInput like a left click, but with
            // m_isByInput true, so InputManager's parameter is not replaced by the cursor point.
            m_isByInput = true;
            Point locationPoint = m_sceneControl.PointToClient(Cursor.Position);
            MouseEventArgs e1 = new MouseEventArgs(MouseButtons.Left, 1, locationPoint.X, locationPoint.Y, 0);
            DoPointInput(e1);
        }

        protected override void InputManager_CancelInputed(object sender, EventArgs e)
        {
            // Cancelling input only restarts the current geometry; the drawing mode stays active.
            Reset();
        }

        /// <summary>
        /// 添加几何对象到场景中
        /// </summary>
        /// <param name="geometry">几何对象</param>
        private void AddGeometry(Geometry geometry)
        {
            // Resets first, so the drawing is ready for the next geometry whatever happens to the
            // store; the caller still owns and disposes the geometry.
            Reset();
            Layer3D layer = m_sceneControl.ActiveEditableLayer;
            // Only the Area_CS track mode with a dataset layer as the active editable layer writes
            // to a dataset; in every other case only the Tracked event at the end fires.
            if (DrawingTrackMode == DrawingTrackMode.Area_CS && layer != null && layer.Type == Layer3DType.Dataset)
            {
                Layer3DDataset layer3dDataset = layer as Layer3DDataset;
                DatasetVector datasetVector = layer3dDataset.Dataset as DatasetVector;
                if (datasetVector != null && geometry != null)
                {
                    // For CAD datasets a 3D geometry takes its altitude mode, extended height and
                    // bottom altitude from the layer's vector style, so the stored object matches
                    // how the layer is displayed.
                    if ((layer3dDataset.Dataset.Type == DatasetType.CAD) && geometry is Geometry3D)
                    {
                        (geometry as Geometry3D).Style3D.AltitudeMode = (layer3dDataset.AdditionalSetting as Layer3DSettingVector).Style.AltitudeMode;
                        (geometry as Geometry3D).Style3D.ExtendedHeight = (layer3dDataset.AdditionalSetting as Layer3DSettingVector).Style.ExtendedHeight;
                        (geometry as Geometry3D).Style3D.BottomAltitude = (layer3dDataset.AdditionalSetting as Layer3DSettingVector).Style.BottomAltitude;
                    }
                    // Opens a dynamic recordset over all records; it is disposed in the finally
                    // block even when adding throws.
                    Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                    recordset.Edit();
                    int addedId = -1;
                    try
                    {
                        Geometry geometryNew = geometry;
                        // For region datasets, the parametric shapes (circle, rectangle, pie,
                        // ellipse and rounded rectangle) are converted with ToRegion(60) before
                        // storing; other types are stored as given.
                        if (layer3dDataset.Dataset.Type == DatasetType.Region)
                        {
                            if (geometry.Type == GeometryType.GeoCircle ||
                                geometry.Type == GeometryType.GeoRectangle ||
                                geometry.Type == GeometryType.GeoPie ||
                                geometry.Type == GeometryType.GeoEllipse ||
                                geometry.Type == GeometryType.GeoRoundRectangle)
                            {
                                geometryNew = geometry.ToRegion(60);
                            }
                        }

                        bool isSuccess = false;
                        // isSuccess is true only when both AddNew and Update succeed.
                        if (recordset.AddNew(geometryNew))
                        {
                            isSuccess = recordset.Update();
                        }
                        if (isSuccess)
                        {
                            // Moves to the last record to read the ID of the record just appended.
                            recordset.MoveLast();
                            addedId = recordset.GetID();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        if (recordset != null)
                        {
                            recordset.Dispose();
                            recordset = null;
                        }
                    }

                    // addedId stays -1 after a failed add or an exception, so selection of the new
                    // object is skipped.
                    if (addedId > 0)
                    {
                        //绘制完成后选中新对象
                        layer3dDataset.Selection.Clear();
                        layer3dDataset.Selection.Add(addedId);
                        layer3dDataset.Selection.UpdateData();
                        m_sceneControl.Scene.Refresh();
                    }
                }
            }

            // The Tracked event fires in every case, with the original geometry, even when nothing
            // was written to a dataset.
            this.SendTrackedEvent(this, new DrawingTrackedEventArgs(geometry));
        }

        /// <summary>
        /// 绘制过程中的操作步骤
        /// </summary>
        /// <param name="param">参数状态</param>
        private void AddStep(GeometryDrawingParameter param)
        {
            try
            {
                // Any selection on the active dataset layer is cleared before each step, so an
                // object selected earlier is no longer highlighted while a new one is drawn.
                Layer3D selectedLayer = m_sceneControl.ActiveEditableLayer;
                if (selectedLayer != null && selectedLayer.Type == Layer3DType.Dataset)
                {
                    Layer3DDataset layer3DDataset = selectedLayer as Layer3DDataset;
                    if (layer3DDataset.Selection.Count > 0)
                    {
                        layer3DDataset.Selection.Clear();
                        layer3DDataset.Selection.UpdateData();
                    }
                }

                // Step records the parameter; only when the drawing reports completion is the
                // geometry built and stored.
                CurrentGeometryDrawing.Step(param);
                if (CurrentGeometryDrawing.IsCompleted)
                {
                    Geometry geometry = CurrentGeometryDrawing.GetGeometry();
                    if (geometry != null)
                    {
                        // Here the active layer is taken as a dataset layer through an as cast.
                        Layer3DDataset layer = m_sceneControl.ActiveEditableLayer as Layer3DDataset;
                        // In non-globe scenes, a CAD dataset layer with vector settings gets
                        // MediumSeaGreen marker and line colors and marker size 6 before the
                        // geometry is added.
                        if (layer.AdditionalSetting.Type == Layer3DSettingType.Vector && m_sceneControl.Scene.Type != SuperMap.Realspace.SceneType.Globe && layer.Dataset.Type == DatasetType.CAD)
                        {
                            (layer.AdditionalSetting as Layer3DSettingVector).Style.MarkerColor = Color.MediumSeaGreen;
                            (layer.AdditionalSetting as Layer3DSettingVector).Style.LineColor = Color.MediumSeaGreen;
                            (layer.AdditionalSetting as Layer3DSettingVector).Style.MarkerSize = 6;
                        }

                        AddGeometry(geometry);
                        // AddGeometry keeps no reference to the geometry, so it is disposed right
                        // after being stored.
                        geometry.Dispose();
                        Reset();
                        // The scene is refreshed here only when the control does not have focus.
                        if (!m_sceneControl.Focused)
                        {
                            m_sceneControl.Scene.Refresh();
                        }
                    }
                }

                // After every step the preview is cleared and the input panel switches to the
                // parameter method the drawing now asks for.
                m_sceneControl.Scene.TrackingLayer.Clear();
                InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
                CurrentInputMethod = CurrentGeometryDrawing.CurrentParameterMethod.Clone();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示跟踪图形参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Previews are skipped while the middle button is held and once the drawing is
                // complete.
                if (Control.MouseButtons != MouseButtons.Middle && !CurrentGeometryDrawing.IsCompleted)
                {
                    GeometryDrawingParameter param = new GeometryDrawingParameter();
                    Point3D point = Point3D.Empty;
                    // Screen-dimension parameters pick a full 3D point against terrain and the
                    // regular grid; other dimensions use the default pick and pass only X and Y.
                    if (CurrentInputMethod.ParameterDimension == DrawingParameterDimension.Screen)
                    {
                        point = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndRegularGrid);
                        InputManager.SetParamValue(point);
                    }
                    else
                    {
                        point = m_sceneControl.Scene.PixelToGlobe(e.Location);
                        Layer3D editableLayer = m_sceneControl.ActiveEditableLayer;
                        if (editableLayer != null && editableLayer.Type == Layer3DType.Dataset)
                        {
                            PrjCoordSys currSCoor = (editableLayer as Layer3DDataset).Dataset.PrjCoordSys;
                            // In a globe scene whose dataset uses a projected system (neither
                            // NonEarth nor longitude/latitude), the picked X and Y are projected
                            // forward into dataset coordinates and Z is kept.
                            if (currSCoor != null && currSCoor.Type != PrjCoordSysType.NonEarth
                                && currSCoor.Type != PrjCoordSysType.EarthLongitudeLatitude
                                && m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                            {
                                Point2Ds points = new Point2Ds();
                                points.Add(new Point2D(point.X, point.Y));
                                CoordSysTranslator.Forward(points, currSCoor);
                                point = new Point3D(points[0].X, points[0].Y, point.Z);
                            }
                        }
                        InputManager.SetParamValue(new Point2D(point.X, point.Y));
                    }
                    // The parameter is read back from InputManager after setting the value, so the
                    // drawing sees whatever InputManager derives from the cursor point.
                    param = InputManager.DrawingParameter;

                    // For screen-dimension input the same forward projection runs on
                    // InputManager's 3D point instead, and both Point2D and Point3D of the
                    // parameter are replaced.
                    if (CurrentInputMethod.ParameterDimension == DrawingParameterDimension.Screen)
                    {
                        Layer3D layer = m_sceneControl.ActiveEditableLayer;
                        Point3D pnt3d = param.Point3D;
                        if (layer != null && layer.Type == Layer3DType.Dataset)
                        {
                            PrjCoordSys currSCoor = (layer as Layer3DDataset).Dataset.PrjCoordSys;
                            if (currSCoor != null && currSCoor.Type != PrjCoordSysType.NonEarth
                                && currSCoor.Type != PrjCoordSysType.EarthLongitudeLatitude
                                && m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                            {
                                Point2Ds points = new Point2Ds();
                                points.Add(new Point2D(pnt3d.X, pnt3d.Y));
                                CoordSysTranslator.Forward(points, currSCoor);
                                point = new Point3D(points[0].X, points[0].Y, pnt3d.Z);
                                param.Point2D = points[0];
                                param.Point3D = point;
                            }
                        }
                    }

                    // The result geometry gets the tracking style and the assistant geometry gets
                    // the assistant line style; 3D geometries use the 3D variants.
                    GeometryDrawingTrackingResult trackingResult = CurrentGeometryDrawing.GetTrackingGeometry(param);
                    if (trackingResult != null)
                    {
                        if (trackingResult.ResultGeoemtry != null)
                        {
                            if (trackingResult.ResultGeoemtry is Geometry3D)
                            {
                                SetGeometryStyle3D(trackingResult.ResultGeoemtry as Geometry3D, TrackingStyle3D);
                            }
                            else
                            {
                                SetGeometryStyle(trackingResult.ResultGeoemtry, TrackingStyle);
                            }

                            // Fixed tags (g_tagGeometry and "assistantGeometry") let each mouse
                            // move replace the previous preview objects instead of adding more.
                            SetTrackingLayerGeometry(trackingResult.ResultGeoemtry, g_tagGeometry);
                        }
                        if (trackingResult.AssistantGeometry != null)
                        {
                            if (trackingResult.AssistantGeometry is Geometry3D)
                            {
                                SetGeometryStyle3D(trackingResult.AssistantGeometry as Geometry3D, AssistantLineStyle3D);
                            }
                            else
                            {
                                SetGeometryStyle(trackingResult.AssistantGeometry, AssistantLineStyle);
                            }
                            SetTrackingLayerGeometry(trackingResult.AssistantGeometry, "assistantGeometry");
                        }

                        trackingResult.Dispose();

                        m_sceneControl.Refresh();
                        SendTrackingEvent(this, new DrawingTrackingEventArgs(trackingResult.ResultGeoemtry, param));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Converts a preview geometry into a form the tracking layer can show, projects it back
        /// for globe scenes, and adds it under the tag or replaces the object already stored there.
        /// </summary>
        private void SetTrackingLayerGeometry(Geometry geometry, string tag)
        {
            bool isNew = false;
            GeoLine3D geoLine3D = null;
            try
            {
                // 投影处理
                Geometry finalGeo = geometry;
                // finalGeo is disposed at the end, so a 2D input is first replaced by a new line
                // from ToLine(60), or by a clone when that returns null.
                if (!(geometry is Geometry3D))
                {
                    finalGeo = geometry.ToLine(60);
                    if (finalGeo == null)
                    {
                        finalGeo = geometry.Clone();
                    }
                }
                // A negative index, checked below, means no object with this tag exists yet.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(tag);
                Layer3D selectedLayer = m_sceneControl.ActiveEditableLayer;
                if (selectedLayer != null && selectedLayer.Type == Layer3DType.Dataset)
                {
                    PrjCoordSys currSCoor = (selectedLayer as Layer3DDataset).Dataset.PrjCoordSys;
                    // This is the reverse of the mouse-move projection: dataset coordinates go
                    // back to the globe's system. A 3D geometry is flattened to a line, its first
                    // part is inverse-projected and it is rebuilt as a GeoLine3D with Z set to 0.
                    if (currSCoor != null && currSCoor.Type != PrjCoordSysType.NonEarth && currSCoor.Type != PrjCoordSysType.EarthLongitudeLatitude && m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                    {
                        if (finalGeo is Geometry3D)
                        {
                            GeoLine geoLine = (finalGeo as Geometry3D).ToLine(60);
                            Point2Ds point2Ds = geoLine[0];
                            CoordSysTranslator.Inverse(point2Ds, currSCoor);

                            Point3Ds point3Ds = new Point3Ds();
                            foreach (Point2D point2D in point2Ds)
                            {
                                point3Ds.Add(new Point3D(point2D.X, point2D.Y, 0));
                            }
                            finalGeo = new GeoLine3D(point3Ds);
                        }
                        else
                        {
                            // For a 2D result, which is a line at this point, the first part of
                            // the line goes through the inverse projection.
                            CoordSysTranslator.Inverse((finalGeo as GeoLine)[0], currSCoor);
                        }
                    }
                }
                // In orbit scenes a 2D line is rebuilt as a red GeoLine3D at Z 0 with absolute
                // altitude, and that object is added instead of finalGeo.
                if (finalGeo.Type == GeometryType.GeoLine && m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Orbit)
                {
                    isNew = true;
                    Point2Ds ps = (finalGeo as GeoLine)[0];
                    Point3Ds ps3D = new Point3Ds();
                    foreach (Point2D p in ps)
                    {
                        ps3D.Add(new Point3D(p.X, p.Y, 0));
                    }
                    geoLine3D = new GeoLine3D(ps3D);
                    GeoStyle3D myGeoStyle3D = new GeoStyle3D();
                    myGeoStyle3D.LineColor = Color.Red;
                    myGeoStyle3D.AltitudeMode = AltitudeMode.Absolute;
                    geoLine3D.Style3D = myGeoStyle3D;
                }

                // A missing tag is added; an existing one is overwritten at its index.
                if (index < 0)
                {
                    if (isNew)
                    {
                        m_sceneControl.Scene.TrackingLayer.Add(geoLine3D, tag);
                    }
                    else
                    {
                        m_sceneControl.Scene.TrackingLayer.Add(finalGeo, tag);
                    }
                }
                else
                {
                    if (isNew)
                    {
                        m_sceneControl.Scene.TrackingLayer.Set(index, geoLine3D);
                    }
                    else
                    {
                        m_sceneControl.Scene.TrackingLayer.Set(index, finalGeo);
                    }
                }

                // 释放掉
                if (geoLine3D != null)
                {
                    // Both temporary geometries are disposed after being passed to the tracking
                    // layer.
                    geoLine3D.Dispose();
                    geoLine3D = null;
                }

                if (finalGeo != null)
                {
                    finalGeo.Dispose();
                    finalGeo = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DoPointInput(MouseEventArgs e)
        {
            try
            {
                GeometryDrawingParameter param = InputManager.DrawingParameter;
                // The cursor point overrides the parameter only when the click was not from typed
                // input, InputManager has no lock, Shift is not held and the base angle lies
                // outside 0 to 360. For example, a base angle of -1 uses the cursor point, while
                // 45 keeps InputManager's value.
                if (!m_isByInput)
                {
                    if (!this.InputManager.HasLocked && Control.ModifierKeys != Keys.Shift)
                    {
                        if (CurrentInputMethod.BaseAngle > 360 || CurrentInputMethod.BaseAngle < 0)
                        {
                            Point3D point = Point3D.Empty;
                            if (CurrentInputMethod.ParameterDimension == DrawingParameterDimension.Screen)
                            {
                                point = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndRegularGrid);
                            }
                            else
                            {
                                point = m_sceneControl.Scene.PixelToGlobe(e.Location);
                            }

                            if (this.m_sceneControl.ActiveEditableLayer != null && this.m_sceneControl.ActiveEditableLayer.Type == Layer3DType.Dataset)
                            {
                                var activeLayer = this.m_sceneControl.ActiveEditableLayer as Layer3DDataset;
                                var prj = activeLayer.Dataset.PrjCoordSys;
                                // Applies the same forward projection into a projected dataset
                                // system as the mouse-move preview.
                                if (prj.Type != PrjCoordSysType.EarthLongitudeLatitude && prj.Type != PrjCoordSysType.NonEarth
                                    && m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                                {
                                    Point2Ds points = new Point2Ds();
                                    points.Add(new Point2D(point.X, point.Y));
                                    CoordSysTranslator.Forward(points, prj);
                                    point = new Point3D(points[0].X, points[0].Y, point.Z);
                                }
                            }
                            param.Point3D = point;
                            param.Point2D = new Point2D(point.X, point.Y);
                        }
                    }
                }

                AddStep(param);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Esc, Ctrl+Z and Ctrl+Y are handled first; the Enter and focus keys form a separate
            // chain checked independently.
            if (e.KeyCode == Keys.Escape)
            {
                Reset();
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                Undo();
            }
            else if (e.Control && e.KeyCode == Keys.Y)
            {
                Redo();
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on the scene control steps directly with InputManager's current parameter,
                // unlike Enter on the form, which goes through a synthetic mouse down.
                m_isByInput = true;
                Point locationPoint = m_sceneControl.PointToClient(Cursor.Position);
                MouseEventArgs e1 = new MouseEventArgs(MouseButtons.Left, 1, locationPoint.X, locationPoint.Y, 0);
                AddStep(InputManager.DrawingParameter);
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp || (e.KeyData == (Keys.Tab | Keys.Shift)))
            {
                InputManager.SetTextBoxFocus(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown || (e.KeyData == (Keys.Tab)))
            {
                InputManager.SetTextBoxFocus(false);
            }
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click first tries to finish: if the drawing can already build a geometry, it
            // is styled to match the layer, stored and the drawing reset.
            if (e.Button == MouseButtons.Right)
            {
                Geometry geometry = CurrentGeometryDrawing.GetGeometry();
                if (geometry != null)
                {
                    //绘出来的对象和图层设置的样式一样
                    if (this.m_sceneControl.ActiveEditableLayer != null && this.m_sceneControl.ActiveEditableLayer.Type == Layer3DType.Dataset)
                    {
                        var activeLayer = this.m_sceneControl.ActiveEditableLayer as Layer3DDataset;
                        if (activeLayer.AdditionalSetting.Type == Layer3DSettingType.Vector)
                        {
                            if (m_sceneControl.Scene.Type != SuperMap.Realspace.SceneType.Globe && activeLayer.Dataset.Type == DatasetType.CAD)
                            {
                                (activeLayer.AdditionalSetting as Layer3DSettingVector).Style.MarkerColor = Color.MediumSeaGreen;
                                (activeLayer.AdditionalSetting as Layer3DSettingVector).Style.LineColor = Color.MediumSeaGreen;
                                (activeLayer.AdditionalSetting as Layer3DSettingVector).Style.MarkerSize = 6;
                            }

                            if (geometry is Geometry3D)
                            {
                                (geometry as Geometry3D).Style3D.ExtendedHeight = (activeLayer.AdditionalSetting as Layer3DSettingVector).Style.ExtendedHeight;
                            }
                        }
                    }

                    this.AddGeometry(geometry);
                    geometry.Dispose();
                    Reset();
                }
                else
                {
                    // With no finished geometry, the cursor is previewed once more. If that yields
                    // a result geometry, the partial drawing is discarded with Reset; if not,
                    // drawing mode ends through EndCreate. For example, a pie with only its center
                    // set has no result geometry, so a right click ends drawing.
                    GeometryDrawingParameter param = new GeometryDrawingParameter();
                    Point3D point = Point3D.Empty;
                    if (CurrentInputMethod.ParameterDimension == DrawingParameterDimension.Screen)
                    {
                        point = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndRegularGrid);
                        InputManager.SetParamValue(point);
                    }
                    else
                    {
                        point = m_sceneControl.Scene.PixelToGlobe(e.Location);
                        InputManager.SetParamValue(new Point2D(point.X, point.Y));
                    }
                    param = InputManager.DrawingParameter;

                    GeometryDrawingTrackingResult trackingResult = CurrentGeometryDrawing.GetTrackingGeometry(param);
                    if (trackingResult != null && trackingResult.ResultGeoemtry != null)
                    {
                        Reset();
                    }
                    else
                    {
                        EndCreate();
                    }
                    if (trackingResult != null)
                    {
                        trackingResult.Dispose();
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Left clicks go through DoPointInput, which chooses between the cursor point and
                // InputManager's parameter.
                DoPointInput(e);
            }
        }
    }
}
