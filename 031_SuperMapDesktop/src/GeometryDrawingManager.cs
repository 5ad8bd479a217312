/*
 * Drives interactive geometry drawing on a map control. While a GeometryDrawing is active, it puts
 * the control into a polyline-tracking action and forwards mouse moves, clicks, typed parameter
 * values and keys to that drawing object. It draws the drawing's in-progress result and assistant
 * lines on the map's tracking layer under two fixed tags. Create saves the control's interaction
 * mode and tracking style and subscribes to control and main-form events, and EndCreate
 * unsubscribes and restores them, so the two must be paired. A point reaches the drawing through
 * PointInputed and AddStep, and a completed geometry goes to AddGeometry, which resets the drawing
 * and raises the tracked event. Several flags carry state between handlers that fire one after
 * another, and PanMode records whether the user is panning or editing.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Realspace;
using DrawingPoint = System.Drawing.Point;
using Form = System.Windows.Forms.Form;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 鼠标绘制几何对象的管理类
    /// </summary>
    internal class GeometryDrawingManager : GeometryDrawingManagerBase
    {
        /// <summary>
        /// Tag for the drawing's preview geometry in the tracking layer; DoTracking sets or removes
        /// it and RemoveTrackgingTag clears every entry carrying it.
        /// </summary>
        private const string g_tagGeometry = "_CreateGeometryTagGeometry";
        /// <summary>
        /// Tag for the assistant geometry returned with the preview, kept separate so each can be
        /// replaced or removed on its own.
        /// </summary>
        private const string g_tagTrackingGeometry = "_CreateGeometryTagTrackingGeometry";
        private MapControl m_mapControl;
        private IFormMap m_formMap;
        /// <summary>
        /// Set by DoPoint2DInput before it simulates a click, so mapControl_PointInputed overwrites
        /// the event coordinates with the typed parameter point; cleared in that handler's finally
        /// block.
        /// </summary>
        private bool m_isByInput;
        /// <summary>
        /// Set by MouseDown when a left click's parameter point lies outside longitude/latitude
        /// range, so the following PointInputed undoes the control's point instead of adding a
        /// step; cleared on every mouse move and after every PointInputed.
        /// </summary>
        private bool m_isExceedBounds;
        /// <summary>
        /// Set by Reset; the next mouse move or typed point cycles the action to Pan2 and back to
        /// CreatePolyline, then clears it. While it is true, ActionChanged does not discard the
        /// drawing.
        /// </summary>
        private bool m_needResetTracking;
        /// <summary>
        /// DoPoint2DInput clears this, calls DoMouseDown and then reads it, so it is true only if a
        /// PointInputed handled in between got an accepted step from AddStep.
        /// </summary>
        private bool m_isAcceptInput;
        /// <summary>
        /// Last pixel position handled; a move or typed input landing on the same pixel is not
        /// tracked again.
        /// </summary>
        private DrawingPoint m_beforePoint;
        /// <summary>
        /// Last vertex of the control's own tracking line, captured in the Tracking handler;
        /// tracking uses it instead of the cursor unless it is empty or Shift is held with a
        /// supporting input method.
        /// </summary>
        private SuperMap.Data.Point2D m_trackingPoint;

        /// <summary>
        /// Interaction mode in effect before Create, put back by EndCreate.
        /// </summary>
        private InteractionMode m_beforeInteractionMode;
        /// <summary>
        /// Input method that was current before the most recent accepted step, recorded in AddStep;
        /// Undo checks its parameter type to decide whether the map control is undone too.
        /// </summary>
        private ParameterInputMethod m_beforeInputMethod;

        /// <summary>
        /// Pan/edit state of the session; ActionChanged assigns the field directly for a
        /// middle-button pan so the setter's cursor and parameter updates are skipped.
        /// </summary>
        private DrawingPanMode m_panMode;
        private DrawingPanMode PanMode
        {
            get { return m_panMode; }
            // The cursor changes only when the control's cursor is customized: the pan bitmap for
            // Pan, and for Edit the drawing's own cursor or the default drawing bitmap; None
            // leaves the cursor as is.
            set
            {
                m_panMode = value;

                if (m_mapControl != null)
                {
                    if (m_mapControl.IsCursorCustomized)
                    {
                        if (m_panMode == DrawingPanMode.Pan)
                        {
                            m_mapControl.Cursor =
                                _CursorFactory.GetCursorFromBitmap(SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_Pan,
                                11, 11);
                        }
                        else if (m_panMode == DrawingPanMode.Edit && CurrentGeometryDrawing != null)
                        {
                            if (CurrentGeometryDrawing.DrawingCursor != null)
                            {
                                m_mapControl.Cursor = CurrentGeometryDrawing.DrawingCursor;
                            }
                            else
                            {
                                m_mapControl.Cursor = _CursorFactory.GetCursorFromBitmap(
                                    SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_Default,
                                    11, 11);
                            }
                        }
                    }

                    // Runs for every mode, including None. The mouse position is converted from
                    // screen to client pixels to map coordinates and handed to the input manager,
                    // so the parameter follows the cursor after each switch.
                    InputManager.SetParamValue(m_mapControl.Map.PixelToMap(m_mapControl.PointToClient(Control.MousePosition)));
                }
            }
        }

        /// <summary>
        /// 初始化 GeometryDrawingManager 类的新实例。
        /// </summary>
        public GeometryDrawingManager(IFormMap formMap)
        {
            this.m_formMap = formMap;
            // The form's map control is cached once and used by every handler; the base class is
            // initialized with the same control.
            this.m_mapControl = formMap.MapControl;
            InitializeBase(m_mapControl);
        }

        /// <summary>
        /// Starts a drawing session. It calls the base, saves the interaction mode and tracking
        /// style, forces Track mode and the CreatePolyline action, and installs a plain tracking
        /// style with a custom cursor. It then enters Edit mode and subscribes the handlers that
        /// EndCreate removes.
        /// </summary>
        protected override void Create(GeometryDrawing geometryDrawing)
        {
            base.Create(geometryDrawing);

            // Captured only when nothing is saved yet, so a second Create keeps the style saved
            // first rather than the drawing style set below.
            if (m_beforeTrackingStyle == null)
            {
                m_beforeTrackingStyle = m_mapControl.TrackingStyle.Clone();
            }

            m_beforeInteractionMode = m_mapControl.InteractionMode;

            // The earlier mode was saved just above; MapAndLegend holds for the whole session.
            m_mapControl.InteractionMode = InteractionMode.MapAndLegend;
            if (m_mapControl.TrackMode != TrackMode.Track)
            {
                m_mapControl.TrackMode = TrackMode.Track;
            }
            // The assignment is repeated until the control reads back CreatePolyline, since later
            // handlers depend on that action being current.
            do
            {
                m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
            }
            while (m_mapControl.Action != SuperMap.UI.Action.CreatePolyline);

            // Track mode is applied again after the action change.
            m_mapControl.TrackMode = TrackMode.Track;
            // A fresh style with only its line symbol ID set becomes the tracking style; EndCreate
            // restores the saved one.
            SuperMap.Data.GeoStyle geoStyle = new SuperMap.Data.GeoStyle();
            geoStyle.LineSymbolID = 5;
            m_mapControl.TrackingStyle = geoStyle;
            // Must be true before PanMode is assigned below, because the setter only changes the
            // cursor when customization is on.
            m_mapControl.IsCursorCustomized = true;

            m_isExceedBounds = false;
            // An empty tracking point makes the first move track from the cursor position itself.
            m_trackingPoint = SuperMap.Data.Point2D.Empty;
            // Sets the edit cursor and seeds the input parameter with the current mouse position.
            PanMode = DrawingPanMode.Edit;

            (Application.ActiveApplication.MainForm as FormBase).PreKeyDown += MainForm_PreviewKeyDown;

            // Each subscription here has a matching removal in EndCreate.
            m_mapControl.Map.Layers.LayerEditableChanged += Layers_LayerEditableChanged;
            m_mapControl.MouseMove += MapControl_MouseMove;
            m_mapControl.PointInputed += mapControl_PointInputed;
            m_mapControl.MouseDown += MapControl_MouseDown;
            m_mapControl.KeyDown += MapControl_KeyDown;
            m_mapControl.KeyUp += m_mapControl_KeyUp;
            m_mapControl.ActionChanged += MapControl_ActionChanged;
            m_mapControl.Tracking += m_mapControl_Tracking;
            // With an empty last point, the first move is processed at any location other than the
            // client origin.
            m_beforePoint = DrawingPoint.Empty;
        }

        /// <summary>
        /// On release of Escape in Edit mode with an unfinished drawing, it tracks again at the
        /// cursor so the preview reappears. This covers both a reset done by KeyDown's Escape and a
        /// return from panning through ResumeToEditMode, which sets Edit before the key is
        /// released.
        /// </summary>
        private void m_mapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (CurrentGeometryDrawing != null)
                {
                    switch (PanMode)
                    {
                        case DrawingPanMode.Edit:
                            SuperMap.Data.Point2D point2d = m_mapControl.Map.PixelToMap(m_mapControl.PointToClient(Control.MousePosition));

                            if (!CurrentGeometryDrawing.IsCompleted)
                            {
                                DoTracking(point2d);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// True only when the control's action is Pan or Zoom and PanMode is Pan. Mouse,
        /// point-input and key handlers use it to skip drawing logic during a pan.
        /// </summary>
        internal bool IsPaning
        {
            get
            {
                return (m_mapControl.Action == SuperMap.UI.Action.Pan
                    || m_mapControl.Action == SuperMap.UI.Action.Zoom)
                    && PanMode == DrawingPanMode.Pan;
            }
        }

        /// <summary>
        /// Plain A, without Ctrl, toggles between Pan and Edit, but only when the map form contains
        /// the focus and is the active form. Any other PanMode value, including None, switches to
        /// Edit.
        /// </summary>
        private void MainForm_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Form form = m_formMap as Form;

            if (form != null && form.ContainsFocus)
            {
                if (e.KeyCode == Keys.A && !e.Control)
                {
                    if (Application.ActiveForm == m_formMap)
                    {
                        if (PanMode == DrawingPanMode.Edit)
                        {
                            PanMode = DrawingPanMode.Pan;
                        }
                        else
                        {
                            PanMode = DrawingPanMode.Edit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses Create. It unsubscribes every handler, clears both tags, and restores the
        /// tracking style, cursor and interaction mode. It also sets Edit track mode with the
        /// Select2 action and sets PanMode to None before the base call. An exception is logged
        /// with its stack trace, and the remaining steps are skipped.
        /// </summary>
        protected override void EndCreate()
        {
            try
            {
                (Application.ActiveApplication.MainForm as FormBase).PreKeyDown -= MainForm_PreviewKeyDown;
                m_mapControl.Map.Layers.LayerEditableChanged -= Layers_LayerEditableChanged;
                m_mapControl.MouseMove -= MapControl_MouseMove;
                m_mapControl.PointInputed -= mapControl_PointInputed;
                m_mapControl.MouseDown -= MapControl_MouseDown;
                m_mapControl.KeyDown -= MapControl_KeyDown;
                m_mapControl.KeyUp -= m_mapControl_KeyUp;
                m_mapControl.ActionChanged -= MapControl_ActionChanged;
                m_mapControl.Tracking -= m_mapControl_Tracking;

                RemoveTrackgingTag(g_tagGeometry);
                RemoveTrackgingTag(g_tagTrackingGeometry);
                // 还原跟踪图层默认设置
                if (m_beforeTrackingStyle != null)
                {
                    m_mapControl.TrackingStyle = m_beforeTrackingStyle;
                }
                m_mapControl.Cursor = null;
                // Customization is off before PanMode becomes None, so the setter leaves the
                // cursor alone and only updates the parameter.
                m_mapControl.IsCursorCustomized = false;

                m_mapControl.TrackMode = TrackMode.Edit;
                m_mapControl.Action = SuperMap.UI.Action.Select2;

                m_mapControl.InteractionMode = m_beforeInteractionMode;

                PanMode = DrawingPanMode.None;
                base.EndCreate();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Abandons the current shape but keeps the session. The drawing and its tracking tags are
        /// cleared, the input manager takes the drawing's parameter method again, and Edit mode is
        /// restored. Escape, input cancel, AddGeometry and CancelDraw all call it; an error, such
        /// as no current drawing, is only logged.
        /// </summary>
        public void Reset()
        {
            try
            {
                // Set first so the next move resets the control's tracking even if a later step
                // throws.
                m_needResetTracking = true;
                CurrentGeometryDrawing.Reset();
                RemoveTrackgingTag(g_tagGeometry);
                RemoveTrackgingTag(g_tagTrackingGeometry);
                InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
                PanMode = DrawingPanMode.Edit;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Undoes the drawing's last step. The map control is undone too unless the input method
        /// before that step was InputAssistant2, and a failure there is logged without stopping the
        /// rest. Both tags are then cleared, the parameter mode is reapplied, and an unfinished
        /// drawing is tracked again at the cursor.
        /// </summary>
        public void Undo()
        {
            try
            {
                CurrentGeometryDrawing.Undo();

                if (m_beforeInputMethod.ParameterType != DrawingParameterType.InputAssistant2)
                {
                    try
                    {
                        m_mapControl.Undo();
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
                RemoveTrackgingTag(g_tagGeometry);
                RemoveTrackgingTag(g_tagTrackingGeometry);

                InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
                if (!CurrentGeometryDrawing.IsCompleted)
                {
                    SuperMap.Data.Point2D point2d = m_mapControl.Map.PixelToMap(m_mapControl.PointToClient(Control.MousePosition));
                    DoTracking(point2d);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors Undo but checks the current input method for InputAssistant2, and a failing
        /// control redo aborts the remaining steps through the outer catch.
        /// </summary>
        public void Redo()
        {
            try
            {
                CurrentGeometryDrawing.Redo();

                if (CurrentInputMethod.ParameterType != DrawingParameterType.InputAssistant2)
                {
                    m_mapControl.Redo();
                }

                RemoveTrackgingTag(g_tagGeometry);
                RemoveTrackgingTag(g_tagTrackingGeometry);

                InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
                DrawingPoint location = m_mapControl.PointToClient(Control.MousePosition);
                if (!CurrentGeometryDrawing.IsCompleted)
                {
                    SuperMap.Data.Point2D point2d = m_mapControl.Map.PixelToMap(location);
                    DoTracking(point2d);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns the typed parameter point into a simulated left click. The map point is converted
        /// to pixels and tracked as a mouse move would be, then passed to DoMouseDown. The return
        /// value is whether a step was accepted, or false on error.
        /// </summary>
        private bool DoPoint2DInput()
        {
            bool isContinue = false;
            try
            {
                m_isAcceptInput = false;
                m_isByInput = true;

                GeometryDrawingParameter drawingParameter = InputManager.DrawingParameter;
                // The typed map point, converted to pixels, becomes the simulated click location.
                DrawingPoint point = m_mapControl.Map.MapToPixel(drawingParameter.Point2D);
                MouseEventArgs eventArgs = new MouseEventArgs(
                    MouseButtons.Left, 1,
                    point.X, point.Y, 0);
                // Same guard as MapControl_MouseMove: nothing is tracked while the middle button
                // is down or when the pixel repeats the last one.
                if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle
                    && eventArgs.Location != m_beforePoint)
                {
                    m_beforePoint = eventArgs.Location;
                    // Cycling through Pan2 while m_needResetTracking is still true keeps
                    // ActionChanged from clearing the drawing; the flag is cleared only after both
                    // assignments.
                    if (m_needResetTracking)
                    {
                        m_mapControl.Action = SuperMap.UI.Action.Pan2;
                        m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
                        m_needResetTracking = false;
                    }
                    if (!CurrentGeometryDrawing.IsCompleted)
                    {
                        SuperMap.Data.Point2D tempPoint = m_trackingPoint;

                        // Tracks from the control's last tracking vertex unless none was captured,
                        // or Shift is held and IsSupportShift allows it, in which case the click
                        // pixel is used.
                        if (tempPoint == SuperMap.Data.Point2D.Empty || (IsSupportShift() && System.Windows.Forms.Control.ModifierKeys == Keys.Shift))
                        {
                            tempPoint = m_mapControl.Map.PixelToMap(eventArgs.Location);
                        }
                        DoTracking(tempPoint);
                    }
                }
                // The simulated click is sent whether or not tracking ran above.
                m_mapControl.DoMouseDown(eventArgs);
                isContinue = m_isAcceptInput;
                if (!isContinue)
                {
                    // Only for rejected input on a longitude/latitude map. A point such as X = 190
                    // or Y = -95 is added directly through AddStep for ExtendBySpareGeometry;
                    // otherwise the exceed-bounds message is printed.
                    if (m_mapControl.Map.PrjCoordSys != null && m_mapControl.Map.PrjCoordSys.Type == PrjCoordSysType.LonLat)
                    {
                        SuperMap.Data.Point2D p = drawingParameter.Point2D;
                        if (p.X > 180 || p.X < -180 || p.Y > 90 || p.Y < -90)
                        {
                            if (CurrentInputMethod.ParameterType == DrawingParameterType.ExtendBySpareGeometry)
                            {
                                AddStep(drawingParameter);
                            }
                            else
                            {
                                isContinue = false;
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.CommonResources.String_ExceedBounds);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isContinue;
        }

        /// <summary>
        /// Ignored while panning. Return submits the typed point. Up, PageUp or Shift+Tab moves
        /// focus to the previous text box, and Down, PageDown or Tab to the next one. The combined
        /// key data equals Shift+Tab because Tab's value is LButton | Back.
        /// </summary>
        private void FormMap_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsPaning)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // 回车
                DoPoint2DInput();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior || e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // 上翻
                InputManager.SetTextBoxFocus(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next || e.KeyData == Keys.Tab)
            {
                // 下翻
                InputManager.SetTextBoxFocus(false);
            }
        }

        /// <summary>
        /// Empty: a parameter change neither tracks nor adds a step by itself.
        /// </summary>
        protected override void InputManager_ParameterChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Typed input counts as accepted only if the simulated click led to an accepted step.
        /// </summary>
        protected override void InputManager_Inputed(object sender, InputedEventArgs e)
        {
            try
            {
                e.IsAccepted = DoPoint2DInput();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Cancelling typed input abandons the current shape the same way Escape does.
        /// </summary>
        protected override void InputManager_CancelInputed(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// In Distributed track mode, the geometry is also passed to DoGeometryCreate, with the
        /// control switched to Edit track mode for that call and back to Track afterwards. In every
        /// mode, the drawing is then reset and the tracked event is raised with the form as sender.
        /// The caller disposes the geometry after this returns. Null is ignored.
        /// </summary>
        private void AddGeometry(SuperMap.Data.Geometry geometry)
        {
            try
            {
                if (geometry != null)
                {
                    if (DrawingTrackMode == DrawingTrackMode.Distributed)
                    {
                        m_mapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
                        m_mapControl.DoGeometryCreate(geometry);
                        m_mapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                    }

                    Reset();
                    SendTrackedEvent(m_formMap, new DrawingTrackedEventArgs(geometry));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the preview for a point. The point goes into the input manager, the drawing
        /// computes the resulting parameter's tracking result, and its result and assistant
        /// geometries are styled and stored under their tags. A missing part removes its tag's
        /// entry. The control is refreshed only if something was stored, and a copy of the result
        /// is sent with the tracking event.
        /// </summary>
        private void DoTracking(SuperMap.Data.Point2D point2D)
        {
            try
            {
                InputManager.SetParamValue(point2D);
                GeometryDrawingParameter param = InputManager.DrawingParameter;
                bool needRefresh = false;

                // A null result leaves the tracking layer unchanged and raises no event.
                GeometryDrawingTrackingResult trackingResult = CurrentGeometryDrawing.GetTrackingGeometry(param);
                Geometry trackingedGeometryClone = null;
                if (trackingResult != null)
                {
                    if (trackingResult.ResultGeoemtry != null)
                    {
                        // The clone is taken before styling and before SetTrackingLayerGeometry
                        // rotates the original, so the event copy carries neither the tracking
                        // style nor the rotation.
                        trackingedGeometryClone = trackingResult.ResultGeoemtry.Clone();
                        if (trackingedGeometryClone is SuperMap.Data.Geometry3D)
                        {
                            // 3D geometries use the 3D tracking style; the type test on the clone
                            // matches the original it was cloned from.
                            SetGeometryStyle3D(trackingResult.ResultGeoemtry as Geometry3D, TrackingStyle3D);
                        }
                        else
                        {
                            SetGeometryStyle(trackingResult.ResultGeoemtry, TrackingStyle);
                        }
                        SetTrackingLayerGeometry(trackingResult.ResultGeoemtry, g_tagGeometry);
                        needRefresh = true;
                    }
                    else
                    {
                        int geometryIndex = m_mapControl.Map.TrackingLayer.IndexOf(g_tagGeometry);
                        if (geometryIndex > -1)
                        {
                            m_mapControl.Map.TrackingLayer.Remove(geometryIndex);
                        }
                    }
                    if (trackingResult.AssistantGeometry != null)
                    {
                        SetGeometryStyle(trackingResult.AssistantGeometry, AssistantLineStyle);
                        SetTrackingLayerGeometry(trackingResult.AssistantGeometry, g_tagTrackingGeometry);
                        needRefresh = true;
                    }
                    else
                    {
                        int geometryIndex = m_mapControl.Map.TrackingLayer.IndexOf(g_tagTrackingGeometry);
                        if (geometryIndex > -1)
                        {
                            m_mapControl.Map.TrackingLayer.Remove(geometryIndex);
                        }
                    }
                    // The result is disposed only after both of its geometries have been placed on
                    // the tracking layer.
                    trackingResult.Dispose();
                    if (needRefresh)
                    {
                        m_mapControl.Refresh();
                    }
                }
                if (trackingedGeometryClone != null)
                {
                    // Unlike the tracked event, the tracking event uses this manager as sender;
                    // the copy is disposed right after the event returns.
                    SendTrackingEvent(this, new DrawingTrackingEventArgs(trackingedGeometryClone, param));
                    trackingedGeometryClone.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Clears the editable layer's selection in Distributed mode and passes the parameter to
        /// the drawing's Step. On success, a point outside the view recentres the map, and a
        /// completed drawing is finished and its tags cleared. The input-method bookkeeping is then
        /// updated. Returns Step's result, or false on error.
        /// </summary>
        private bool AddStep(GeometryDrawingParameter param)
        {
            bool result = false;
            try
            {
                if (DrawingTrackMode == DrawingTrackMode.Distributed && m_mapControl.ActiveEditableLayer.Selection.Count > 0)
                {
                    m_mapControl.ActiveEditableLayer.Selection.Clear();
                }
                result = CurrentGeometryDrawing.Step(param);
                if (result)
                {
                    // Example: a typed vertex outside the current view bounds becomes the map
                    // centre, so the new vertex is visible, and the preview is tracked again from
                    // the cursor's new map position.
                    if (param.Point2D != SuperMap.Data.Point2D.Empty)
                    {
                        if (!m_mapControl.Map.ViewBounds.Contains(param.Point2D))
                        {
                            m_mapControl.Map.Center = param.Point2D;
                            m_mapControl.Map.Refresh();
                            DrawingPoint dp = m_mapControl.PointToClient(Control.MousePosition);
                            SuperMap.Data.Point2D tempPoint = m_mapControl.Map.PixelToMap(dp);
                            DoTracking(tempPoint);
                        }
                    }
                    if (CurrentGeometryDrawing.IsCompleted)
                    {
                        Geometry geometry = CurrentGeometryDrawing.GetGeometry();
                        if (geometry != null)
                        {
                            AddGeometry(geometry);
                            geometry.Dispose();
                        }
                        else
                        {
                            // A completed drawing with no geometry is cancelled. CancelDraw may
                            // set CurrentGeometryDrawing to null, hence the null check below.
                            CancelDraw();
                        }
                        RemoveTrackgingTag(g_tagGeometry);
                        RemoveTrackgingTag(g_tagTrackingGeometry);
                    }
                    if (CurrentGeometryDrawing != null)
                    {
                        // The previous method is kept for Undo, the input manager takes the
                        // drawing's next parameter method, and a clone of it becomes current.
                        m_beforeInputMethod = CurrentInputMethod;
                        InputManager.SetDrawingParamMode(CurrentGeometryDrawing.CurrentParameterMethod, CurrentParamMode);
                        CurrentInputMethod = CurrentGeometryDrawing.CurrentParameterMethod.Clone();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 回到编辑状态
        /// </summary>
        private void ResumeToEditMode()
        {
            try
            {
                if (m_mapControl.Action != SuperMap.UI.Action.CreatePolyline)
                {
                    // When the old action is Pan or Zoom, ActionChanged's early return for a move
                    // to CreatePolyline keeps the drawing alive through this switch.
                    do
                    {
                        m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
                    }
                    while (m_mapControl.Action != SuperMap.UI.Action.CreatePolyline);
                }

                PanMode = DrawingPanMode.Edit;
                DrawingPoint location = m_mapControl.PointToClient(Control.MousePosition);

                if (!CurrentGeometryDrawing.IsCompleted)
                {
                    SuperMap.Data.Point2D point2d = m_mapControl.Map.PixelToMap(location);
                    DoTracking(point2d);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Losing the active editable layer ends the drawing: Pan mode is cleared and the current
        /// drawing dropped, although the handlers stay subscribed until EndCreate.
        /// </summary>
        private void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            if (m_mapControl.ActiveEditableLayer == null)
            {
                PanMode = DrawingPanMode.None;
                CurrentGeometryDrawing = null;
            }

        }

        /// <summary>
        /// While a drawing exists, a switch to Pan or Zoom enters Pan mode and returns, and a
        /// switch from Pan or Zoom back to CreatePolyline returns with everything kept. Any other
        /// switch drops the drawing and reapplies the new action unless the middle button is down,
        /// the old action was Pan, or a tracking reset is pending. Example: choosing Select while
        /// drawing clears the drawing and leaves PanMode None.
        /// </summary>
        private void MapControl_ActionChanged(object sender, SuperMap.UI.ActionChangedEventArgs e)
        {
            if (CurrentGeometryDrawing != null)
            {
                if (e.NewAction == SuperMap.UI.Action.Pan || e.NewAction == SuperMap.UI.Action.Zoom)
                {
                    // A normal switch goes through the setter to show the pan cursor, unless the
                    // old action was already Pan or Zoom. A middle-button pan sets only the field.
                    if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle)
                    {
                        if (e.OldAction != SuperMap.UI.Action.Pan
                            && e.OldAction != SuperMap.UI.Action.Zoom)
                        {
                            PanMode = DrawingPanMode.Pan;
                        }
                    }
                    else
                    {
                        m_panMode = DrawingPanMode.Pan;
                    }
                    return;
                }
                else if ((e.OldAction == SuperMap.UI.Action.Pan || e.OldAction == SuperMap.UI.Action.Zoom)
                    && e.NewAction == SuperMap.UI.Action.CreatePolyline)
                {
                    return;
                }
            }
            if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle
                && e.OldAction != SuperMap.UI.Action.Pan && !m_needResetTracking)
            {
                CurrentGeometryDrawing = null;
                m_mapControl.Action = e.NewAction;
            }

            if (CurrentGeometryDrawing == null)
            {
                PanMode = DrawingPanMode.None;
            }
        }

        /// <summary>
        /// Records the last vertex of the control's own tracking line. Example: a line with two
        /// parts whose second part has three points gives geoLine[1][2]. Any exception is ignored.
        /// </summary>
        void m_mapControl_Tracking(object sender, TrackingEventArgs e)
        {
            try
            {
                if (e.Geometry != null && e.Geometry is SuperMap.Data.GeoLine)
                {
                    SuperMap.Data.GeoLine geoLine = e.Geometry as SuperMap.Data.GeoLine;
                    m_trackingPoint = geoLine[geoLine.PartCount - 1][geoLine[geoLine.PartCount - 1].Count - 1];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// While panning, only the cursor's map position is passed to the input manager. Otherwise
        /// the move tracks the drawing the same way DoPoint2DInput does. The finally block clears
        /// the captured tracking point, so each captured vertex is used by at most one move.
        /// </summary>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsPaning)
            {
                InputManager.SetParamValue(m_mapControl.Map.PixelToMap(e.Location));
                return;
            }
            try
            {
                // Cleared on every move, so an out-of-range click only affects a PointInputed that
                // arrives before the next move.
                m_isExceedBounds = false;
                if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle
                    && e.Location != m_beforePoint)
                {
                    m_beforePoint = e.Location;
                    if (m_needResetTracking)
                    {
                        // Same Pan2 round trip as in DoPoint2DInput; ActionChanged ignores both
                        // switches because the reset flag is still set.
                        m_mapControl.Action = SuperMap.UI.Action.Pan2;
                        m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
                        m_needResetTracking = false;
                    }
                    if (CurrentGeometryDrawing != null && !CurrentGeometryDrawing.IsCompleted)
                    {
                        SuperMap.Data.Point2D tempPoint = m_trackingPoint;
                        if (tempPoint == SuperMap.Data.Point2D.Empty || (IsSupportShift() && System.Windows.Forms.Control.ModifierKeys == Keys.Shift))
                        {
                            tempPoint = m_mapControl.Map.PixelToMap(e.Location);
                        }
                        DoTracking(tempPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            finally
            {
                m_trackingPoint = SuperMap.Data.Point2D.Empty;
            }
        }

        /// <summary>
        /// 是否支持shift来切换绘制状态
        /// </summary>
        private bool IsSupportShift()
        {
            bool result = false;
            try
            {
                if (CurrentInputMethod != null)
                {
                    if (CurrentInputMethod.ParameterType == DrawingParameterType.Normal
                        || CurrentInputMethod.ParameterType == DrawingParameterType.ExtendBySpareGeometry
                        || CurrentInputMethod.ParameterType == DrawingParameterType.OffsetLastTwoStepLengthByVirtualPoint
                        || CurrentInputMethod.ParameterType == DrawingParameterType.ExceptLastStepAngleByVirtualForm)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);


            }
            return result;
        }

        /// <summary>
        /// Keeps at most one tracking-layer entry per tag by replacing an existing one. On a
        /// rotated map, the geometry itself is first rotated by the negative map angle about the
        /// map centre; for example, a 30-degree map angle means a -30-degree rotation.
        /// </summary>
        private void SetTrackingLayerGeometry(Geometry geometry, string tag)
        {
            try
            {
                if (m_mapControl.Map.Angle != 0)
                {
                    geometry.Rotate(m_mapControl.Map.Center, -m_mapControl.Map.Angle);
                }
                int geometryIndex = m_mapControl.Map.TrackingLayer.IndexOf(tag);
                if (geometryIndex < 0)
                {
                    m_mapControl.Map.TrackingLayer.Add(geometry, tag);
                }
                else
                {
                    m_mapControl.Map.TrackingLayer.Set(geometryIndex, geometry);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Loops until IndexOf finds no entry, so duplicate entries with the same tag are all
        /// removed.
        /// </summary>
        private void RemoveTrackgingTag(string tag)
        {
            try
            {
                int geometryIndex = m_mapControl.Map.TrackingLayer.IndexOf(tag);
                while (geometryIndex >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(geometryIndex);
                    geometryIndex = m_mapControl.Map.TrackingLayer.IndexOf(tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ignored while panning. After an out-of-range click flagged by MouseDown, it undoes the
        /// control's point, ignoring errors, and adds no step. Otherwise it settles which
        /// coordinates count and passes them to AddStep, storing the result for DoPoint2DInput. The
        /// finally block clears both one-shot flags.
        /// </summary>
        private void mapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            if (IsPaning)
            {
                return;
            }
            try
            {
                if (m_isExceedBounds)
                {
                    try
                    {
                        m_mapControl.Undo();
                    }
                    catch
                    {
                    }
                    return;
                }

                GeometryDrawingParameter param = InputManager.DrawingParameter;

                // Typed input, or a locked input manager, replaces the event coordinates with the
                // parameter's point.
                if (m_isByInput || InputManager.HasLocked)
                {
                    // 转换为地图坐标
                    e.X = param.Point2D.X;
                    e.Y = param.Point2D.Y;
                    e.Z = param.Point3D.Z;
                }
                else
                {
                    // A free click keeps its own coordinates when Shift is up and BaseAngle is
                    // outside 0 to 360, for example 400 or -1. With BaseAngle 90, or with Shift
                    // held, the event is moved to the parameter's point instead.
                    if (System.Windows.Forms.Control.ModifierKeys != Keys.Shift && (CurrentInputMethod.BaseAngle > 360 || CurrentInputMethod.BaseAngle < 0 ))
                    {
                        param.Point2D = new SuperMap.Data.Point2D(e.X, e.Y);
                        param.Point3D = new SuperMap.Data.Point3D(e.X, e.Y, e.Z);
                    }
                    else
                    {
                        // 转换为地图坐标
                        e.X = param.Point2D.X;
                        e.Y = param.Point2D.Y;
                        e.Z = param.Point3D.Z;
                    }
                }
                m_isAcceptInput = AddStep(param);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isExceedBounds = false;
                m_isByInput = false;
            }
        }

        /// <summary>
        /// While panning, Escape returns to editing and every other key is ignored. Otherwise
        /// Escape resets, Ctrl+Z undoes and Ctrl+Y redoes. Other keys go to the control's
        /// DoKeyDown, and if that leaves a Pan or Zoom action while a pan mode is set, editing
        /// resumes.
        /// </summary>
        private void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsPaning)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    ResumeToEditMode();
                }
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // ESC撤销绘制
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
            else
            {
                try
                {
                    m_mapControl.DoKeyDown(e);
                    if (PanMode != DrawingPanMode.None
                        && (m_mapControl.Action == SuperMap.UI.Action.Pan || m_mapControl.Action == SuperMap.UI.Action.Zoom))
                    {
                        ResumeToEditMode();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            // Runs after the branch above, so Return is first passed to DoKeyDown and then submits
            // the typed point; Shift+Tab and Tab move focus in the input boxes.
            if (e.KeyCode == Keys.Return)
            {
                // 回车
                DoPoint2DInput();
            }
            else if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // 上翻
                InputManager.SetTextBoxFocus(true);
            }
            else if (e.KeyData == Keys.Tab)
            {
                // 下翻
                InputManager.SetTextBoxFocus(false);
            }
        }

        /// <summary>
        /// If the drawing would still show a preview for the current parameter, only the shape is
        /// reset and the tracking layer redrawn. Otherwise the drawing is dropped entirely. The
        /// tracking result is disposed in both cases.
        /// </summary>
        private void CancelDraw()
        {
            try
            {
                GeometryDrawingTrackingResult trackingResult = CurrentGeometryDrawing.GetTrackingGeometry(InputManager.DrawingParameter);
                if (trackingResult != null && trackingResult.ResultGeoemtry != null)
                {
                    Reset();
                    m_mapControl.Map.RefreshTrackingLayer();
                }
                else
                {
                    CurrentGeometryDrawing = null;
                }
                if (trackingResult != null)
                {
                    trackingResult.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Does nothing without a drawing. A right click first leaves Pan mode if set; otherwise it
        /// finishes the drawing through AddGeometry, or CancelDraw when no geometry results. A left
        /// click on a longitude/latitude map checks the parameter point against the coordinate
        /// range.
        /// </summary>
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (CurrentGeometryDrawing == null)
                {
                    return;
                }
                if (e.Button == MouseButtons.Right)
                {
                    // 右击生成对象
                    if (PanMode == DrawingPanMode.Pan)
                    {
                        PanMode = DrawingPanMode.Edit;
                        return;
                    }
                    Geometry geometry = CurrentGeometryDrawing.GetGeometry();
                    if (geometry != null)
                    {
                        AddGeometry(geometry);
                        geometry.Dispose();
                    }
                    else
                    {
                        CancelDraw();
                    }
                }
                else if (e.Button == MouseButtons.Left
                    && m_formMap.MapControl.Map.PrjCoordSys != null
                    && m_formMap.MapControl.Map.PrjCoordSys.Type == PrjCoordSysType.LonLat)
                {
                    GeometryDrawingParameter drawingParameter = InputManager.DrawingParameter;
                    SuperMap.Data.Point2D p = drawingParameter.Point2D;

                    // Checks the input manager's current parameter point, as last set by tracking
                    // or PanMode, not e.Location. Example: X = -200 is out of range, so
                    // ExtendBySpareGeometry adds it directly and other methods flag it for
                    // PointInputed to undo.
                    if (p.X > 180 || p.X < -180 || p.Y > 90 || p.Y < -90)
                    {
                        if (CurrentInputMethod.ParameterType == DrawingParameterType.ExtendBySpareGeometry)
                        {
                            AddStep(drawingParameter);
                        }
                        else
                        {
                            m_isExceedBounds = true;
                            Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.CommonResources.String_ExceedBounds);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

    /// <summary>
    /// Session state: None when no drawing is active or the session ended, Pan while the map is
    /// being panned with the drawing kept, and Edit while clicks feed the drawing.
    /// </summary>
    internal enum DrawingPanMode
    {
        None,
        Pan,
        Edit
    }
}
