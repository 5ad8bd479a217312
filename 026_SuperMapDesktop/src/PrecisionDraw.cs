/*
 * Adds typed input to interactive drawing on a map control. Parameter boxes show X/Y, a length, an
 * angle, a length with an angle, or a length with a width, depending on the action and on how many
 * points have been placed. StartDraw attaches handlers to the map control and form, and EndDraw
 * removes them and disposes the boxes and assistant graphics. A nested DrawStep holds the placed
 * base points and a step counter that undo, redo, new input and reset move, and UpdateDrawStep
 * maps the action and step count to the next input mode. While tracking, the handlers draw
 * assistant lines and fill the unlocked boxes. Return turns the box values into a synthetic left
 * mouse-down whose reported coordinates the point-input handler replaces with the exact typed
 * point.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Most handlers read m_drawStep, which only StartDraw sets to a DrawStep in Track or Center
    /// mode, so StartDraw must run before any of the events it subscribes to can fire.
    /// </summary>
    internal class PrecisionDraw : CtrlAction
    {
        // 辅助线
        private _DrawAssistantLine m_drawAssistantLine;
        // 桌面显示参数的TextBox
        private GeometryParamTextBox m_textBoxX;
        /// <summary>
        /// Y box, paired with m_textBoxX in XY mode only; SetDrawState places it one box height
        /// plus 1 below the X box.
        /// </summary>
        private GeometryParamTextBox m_textBoxY;
        /// <summary>
        /// Length box, built in Length, LengthAngle and LengthLength modes; in LengthLength it
        /// holds the horizontal side of the rectangle.
        /// </summary>
        private GeometryParamTextBox m_textBoxLength;
        /// <summary>
        /// Width box, built only in LengthLength mode, for the vertical side of the rectangle.
        /// </summary>
        private GeometryParamTextBox m_textBoxWidth;
        /// <summary>
        /// Angle box, built in Angle and LengthAngle modes; its parsed text is the angle handed to
        /// the assistant-line helper when a point is entered.
        /// </summary>
        private GeometryParamTextBox m_textBoxAngle;
        // 地图窗口
        private FormMap m_formMap;
        // 当前绘制对象
        private SuperMap.UI.Action m_action;
        // 当前绘制方法
        private DrawType m_currentDrawType;
        // 要添加的点（由手动输入）
        private Point2D m_toAddPoint;
        // 绘制步骤，如2）1）两次鼠标点来确定一个对象，则包含2个步骤
        private DrawStep m_drawStep;
        // 是否由输入的来添加节点
        private bool m_isAddByInput;
        // 当前角度
        private double m_currentAngle;
        // 当前椭圆
        private GeoEllipse m_ellipse;
        // 绘制椭圆的起始点
        private Point2D m_ellipseFirstPoint;
        // 绘制圆角矩形时，判断是向上扩展还是向下
        private bool m_isUp;
        // 圆角矩形的第一个点
        private Point2D m_roundRectPoint;
        
        /// <summary>
        /// The assistant-line helper gets the map control from the interface argument, while
        /// m_formMap is the same object cast to FormMap. m_drawStep stays null until StartDraw sets
        /// it.
        /// </summary>
        public PrecisionDraw(IFormMap formMap, SuperMap.UI.Action action)
        {
            this.m_formMap = formMap as FormMap;
            this.m_action = action;
            this.m_drawStep = null;
            this.m_isAddByInput = false;
            this.m_drawAssistantLine = new _DrawAssistantLine(formMap.MapControl);
        }
        /// <summary>
        /// Begins a session. In Track and Center modes it creates a fresh DrawStep and switches to
        /// X/Y boxes. It then subscribes the undo, redo, mouse, point-input, tracked and key
        /// handlers through wrapper objects whose removal callbacks detach them from the same
        /// event. Each wrapper is stored in an m_*Handler field so that EndDraw can remove the
        /// exact instance added here.
        /// </summary>
        internal void StartDraw()
        {
            try
            {
                // Kept as a Form so that the KeyDown subscription and its removal callback can
                // refer to the form's event.
                Form form = this.m_formMap;
                // In Track mode any earlier tracking subscription is removed, so the length and
                // angle display is not driven by tracking updates, and only the X/Y boxes follow
                // the mouse.
                if (this.m_formMap.DrawState.DrawMode == DrawMode.Track)
                {
                    this.m_drawStep = new DrawStep();
                    this.SetDrawState(DrawType.XY);
                    if (this.isTrackingRegisted)
                    {
                        this.m_formMap.MapControl.Tracking -= this.m_trackingHandler;
                        this.isTrackingRegisted = false;
                    }
                }
                else if (this.m_formMap.DrawState.DrawMode == DrawMode.Center)
                {
                    this.m_drawStep = new DrawStep();
                    this.SetDrawState(DrawType.XY);
                    if (!this.isTrackingRegisted)
                    {
                        // The inner delegate is stored in a field of this object, and only the
                        // wrapper built around it is added to the control's Tracking event.
                        this.WeakTrackingDelegate = new TrackingEventHandler(this.MapControl_Tracking);
                        WeakTrackingEventHandler weakTrackingHandler = new WeakTrackingEventHandler(this.WeakTrackingDelegate);
                        weakTrackingHandler.RemoveDelegateCode = delegate(TrackingEventHandler weakEventHandler) {
                            this.m_formMap.MapControl.Tracking -= weakEventHandler;
                        };
                        this.m_formMap.MapControl.Tracking += this.m_trackingHandler = (TrackingEventHandler)weakTrackingHandler;
                        this.isTrackingRegisted = true;
                    }
                }
                // Every handler is first stored in a delegate field and then wrapped in an
                // event-handler object. The same three-step pattern of wrap, set removal callback
                // and subscribe repeats for each event below.
                this.WeakUndoneDelegate = new UndoneEventHandler(this.MapControl_Undone);
                this.WeakRedoneDelegate = new RedoneEventHandler(this.MapControl_Redone);
                this.WeakMouseDelegate = new MouseEventHandler(this.MapControl_MouseMove);
                this.WeakMouseDelegate += new MouseEventHandler(this.MapControl_MouseUp);
                this.WeakPointInputDelegate = new PointInputEventHandler(this.mapControl_PointInputed);
                this.WeakTrackedDelegate = new TrackedEventHandler(this.MapControl_Tracked);
                this.WeakKeyDelegate = new KeyEventHandler(this.MapControl_KeyUp);
                this.WeakKeyDelegate += new KeyEventHandler(this.form_KeyUp);

                WeakUndoneEventHandler weakUndoneHandler = new WeakUndoneEventHandler(this.WeakUndoneDelegate);
                weakUndoneHandler.RemoveDelegateCode = delegate(UndoneEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.Undone -= weakEventHandler;
                };
                this.m_formMap.MapControl.Undone += this.m_undoneHandler = (UndoneEventHandler)weakUndoneHandler;

                WeakRedoneEventHandler weakRedoneHandler = new WeakRedoneEventHandler(this.WeakRedoneDelegate);
                weakRedoneHandler.RemoveDelegateCode = delegate(RedoneEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.Redone -= weakEventHandler;
                };
                this.m_formMap.MapControl.Redone += this.m_redoneHandler = (RedoneEventHandler)weakRedoneHandler;

                WeakMouseEventHandler weakMouseMoveHandler = new WeakMouseEventHandler(this.WeakMouseDelegate);
                weakMouseMoveHandler.RemoveDelegateCode = delegate(MouseEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.MouseMove -= weakEventHandler;
                };
                this.m_formMap.MapControl.MouseMove += this.m_mouseMoveHandler = (MouseEventHandler)weakMouseMoveHandler;

                WeakPointInputEventHandler weakPointInputHandler = new WeakPointInputEventHandler(this.WeakPointInputDelegate);
                weakPointInputHandler.RemoveDelegateCode = delegate(PointInputEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.PointInputed -= weakEventHandler;
                };
                this.m_formMap.MapControl.PointInputed += this.m_pointInputHandler = (PointInputEventHandler)weakPointInputHandler;

                WeakTrackedEventHandler weakTrackedHandler = new WeakTrackedEventHandler(this.WeakTrackedDelegate);
                weakTrackedHandler.RemoveDelegateCode = delegate(TrackedEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.Tracked -= weakEventHandler;
                };
                this.m_formMap.MapControl.Tracked += this.m_trackedHandler = (TrackedEventHandler)weakTrackedHandler;

                WeakMouseEventHandler weakMouseUpHandler = new WeakMouseEventHandler(this.WeakMouseDelegate);
                weakMouseUpHandler.RemoveDelegateCode = delegate(MouseEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.MouseUp -= weakEventHandler;
                };
                this.m_formMap.MapControl.MouseUp += this.m_mouseUpHandler = (MouseEventHandler)weakMouseUpHandler;

                WeakKeyEventHandler weakKeyUpHandler = new WeakKeyEventHandler(this.WeakKeyDelegate);
                weakKeyUpHandler.RemoveDelegateCode = delegate(KeyEventHandler weakEventHandler) {
                    this.m_formMap.MapControl.KeyUp -= weakEventHandler;
                };
                this.m_formMap.MapControl.KeyUp += this.m_keyUpHandler = (KeyEventHandler)weakKeyUpHandler;

                WeakKeyEventHandler weakKeyDownHandler = new WeakKeyEventHandler(this.WeakKeyDelegate);
                weakKeyDownHandler.RemoveDelegateCode = delegate(KeyEventHandler weakEventHandler) {
                    form.KeyDown -= weakEventHandler;
                };
                form.KeyDown += this.m_keyDownHandler = (KeyEventHandler)weakKeyDownHandler;
            }
            catch (Exception exception)
            {
                // Only the stack trace goes to the application output, and handlers attached
                // before the failure stay subscribed.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// Redo on the map moves the step counter forward by one stored point and rebuilds the
        /// boxes for that step.
        /// </summary>
        private void MapControl_Redone(object sender, EventArgs e)
        {
            this.StepGoForward();
        }
        /// <summary>
        /// Undo steps back one base point; once the step reaches 0, UpdateDrawStep returns to X/Y
        /// input.
        /// </summary>
        private void MapControl_Undone(object sender, EventArgs e)
        {
            this.StepGoBack();
        }
        
        /// <summary>
        /// Inner delegates behind the wrappers; keeping them in fields holds a reference to them
        /// for as long as this object lives.
        /// </summary>
        private TrackingEventHandler WeakTrackingDelegate;
        private UndoneEventHandler WeakUndoneDelegate;
        private RedoneEventHandler WeakRedoneDelegate;
        private MouseEventHandler WeakMouseDelegate;
        private PointInputEventHandler WeakPointInputDelegate;
        private KeyEventHandler WeakKeyDelegate;
        private TrackedEventHandler WeakTrackedDelegate;
        /// <summary>
        /// True while the tracking wrapper is attached; StartDraw checks it before adding, and both
        /// StartDraw and EndDraw check it before removing.
        /// </summary>
        private bool isTrackingRegisted;
        /// <summary>
        /// Wrapper instances that were actually added to the events; EndDraw removes these same
        /// references.
        /// </summary>
        private TrackingEventHandler m_trackingHandler;
        private UndoneEventHandler m_undoneHandler;
        private RedoneEventHandler m_redoneHandler;
        private MouseEventHandler m_mouseMoveHandler;
        private PointInputEventHandler m_pointInputHandler;
        private TrackedEventHandler m_trackedHandler;
        private MouseEventHandler m_mouseUpHandler;
        private KeyEventHandler m_keyUpHandler;
        private KeyEventHandler m_keyDownHandler;
        /// <summary>
        /// A finished geometry resets the steps and returns to X/Y input, except for
        /// CreatePolygonF, whose step history is kept after Tracked.
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            if (this.m_action != SuperMap.UI.Action.CreatePolygonF)
            {
                this.ResetDrawStep();
            }
        }
        /// <summary>
        /// Escape clears the stored steps and the tracking layer, then rebuilds the X/Y boxes.
        /// </summary>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.ResetDrawStep();
            }
        }
        /// <summary>
        /// A right-button event resets only when at least one point has been placed; at step 0
        /// nothing happens.
        /// </summary>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && this.m_drawStep.Step != 0)
            {
                this.ResetDrawStep();
            }
        }
        /// <summary>
        /// Returns the perpendicular distance from current to the line through center at the given
        /// rotation in degrees. It uses |k·(cx − x) − cy + y| / √(k² + 1) with k = tan(rotation).
        /// Example: center (0,0), rotation 45 and current (3,4) give k = 1 and |−3 + 4| / √2 ≈
        /// 0.707. At exactly 90 or 270 the slope is unbounded, so the X difference is used instead.
        /// If an exception is thrown, the result stays 0.
        /// </summary>
        private double GetSemiminorAxis(Point2D center, Point2D current, double rotation)
        {
            double result = 0.0;
            try
            {
                if (rotation == 90.0 || rotation == 270.0)
                {
                    result = Math.Abs(current.X - center.X);
                }
                else
                {
                    // Degrees become radians for Math.Tan. With rotation 0 the slope is 0, and the
                    // result is simply |current.Y − center.Y|.
                    rotation = rotation * Math.PI / 180.0;
                    double slope = Math.Tan(rotation);
                    result = Math.Abs(slope * (center.X - current.X) - center.Y + current.Y) / Math.Sqrt(slope * slope + 1.0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 展示长度、角度
        /// </summary>
        private void ShowLengthAngle(TrackingEventArgs e)
        {
            // Runs in LengthAngle mode. The length box gets the distance from the last base point
            // to the cursor, and the angle box gets the direction. Each box is written only when
            // it is not locked, so a locked value stays as typed while the lines keep following
            // the cursor.
            double angle = 0.0;
            double length = 0.0;
            angle = this.m_drawAssistantLine.GetAngle(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            length = this.m_drawAssistantLine.GetRadius(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            if (!this.m_textBoxLength.Locked)
            {
                this.m_textBoxLength.Text = length.ToString();
            }
            if (!this.m_textBoxAngle.Locked)
            {
                this.m_textBoxAngle.Text = angle.ToString();
            }
            // The length label sits 23.0 off the segment. The angle arc starts at 0.0 and spans
            // the computed angle, with the segment length as its radius.
            this.m_textBoxLength.Location = this.m_drawAssistantLine.GetTextBoxLengthLocation(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint, angle, 23.0);
            this.m_textBoxAngle.Location = this.m_drawAssistantLine.GetTextBoxAngleLocation(this.m_drawStep.BasePoint, length, 0.0, angle);
            this.m_drawAssistantLine.DrawAngleAssisLine(this.m_drawStep.BasePoint, length, 0.0, angle);
            this.m_drawAssistantLine.DrawLengthAssisLine(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint, angle, 23.0, false);
            this.m_formMap.MapControl.Refresh();
        }
        /// <summary>
        /// 展示角度值
        /// </summary>
        /// <param name="e"></param>
        private void ShowAngle(TrackingEventArgs e)
        {
            // -1 marks that no sweep was read from the geometry. Unless step 4 of a circle or
            // round action yields a pie or elliptic arc, the angle falls back to the direction
            // from the base point to the cursor.
            double angle = -1.0;
            double radius = 0.0;
            double startAngle = 0.0;
            if (this.m_action == SuperMap.UI.Action.CreateCircleF||this.m_action==SuperMap.UI.Action.CreateRoundF)
            {
                Geometry geometry = e.Geometry;
                if (geometry is GeoPie || geometry is GeoEllipticArc)
                {
                    // For pies and elliptic arcs the base point is moved to the center of
                    // m_ellipse, so the radius and the arc are measured from there.
                    this.m_drawStep.BasePoint = this.m_ellipse.Center;
                    if (this.m_drawStep.Step == 4)
                    {
                        if (geometry is GeoPie)
                        {
                            GeoPie geoPie = geometry as GeoPie;
                            // The start is the arc's own start angle plus the ellipse rotation,
                            // and a sum above 360 is reduced once. Example: start 300 with
                            // rotation 100 gives 400, which is shown as 40.
                            startAngle = geoPie.StartAngle + geoPie.Rotation;
                            angle = geoPie.SweepAngle;
                        }
                        else if (geometry is GeoEllipticArc)
                        {
                            GeoEllipticArc geoEllipticArc = geometry as GeoEllipticArc;
                            startAngle = geoEllipticArc.StartAngle + geoEllipticArc.Rotation;
                            angle = geoEllipticArc.SweepAngle;
                        }
                        if (startAngle > 360.0)
                        {
                            startAngle -= 360.0;
                        }
                    }
                }
            }
            if (angle == -1.0)
            {
                angle = this.m_drawAssistantLine.GetAngle(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            }
            // The radius is always the cursor's distance from the base point, even when the sweep
            // comes from the geometry.
            radius = this.m_drawAssistantLine.GetRadius(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            if (!this.m_textBoxAngle.Locked)
            {
                this.m_textBoxAngle.Text = angle.ToString();
            }

            // The angle box and arc use startAngle, so at step 4 the shown sweep begins at the
            // arc's start instead of at 0.
            this.m_textBoxAngle.Location = this.m_drawAssistantLine.GetTextBoxAngleLocation(this.m_drawStep.BasePoint, radius, startAngle, angle);
            this.m_drawAssistantLine.DrawAngleAssisLine(this.m_drawStep.BasePoint, radius, startAngle, angle);
            this.m_drawAssistantLine.DrawLengthAssisLine(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint, angle, 0.0, false);
            this.m_formMap.MapControl.Refresh();
        }
        /// <summary>
        /// 展示长度值
        /// </summary>
        /// <param name="e"></param>
        private void ShowLength(TrackingEventArgs e)
        {
            // Runs in Length mode. For rotated rectangles, circles and rounds it aims the length
            // line across the axis and replaces CurrentPoint with the point that distance away.
            // For round rectangles it shows the corner radius, and otherwise it measures from the
            // base point to the cursor. The final angle is saved in m_currentAngle, which
            // GetMousePointOnMap uses when a typed length is entered.
            double angle = 0.0;
            double length = 0.0;
            // offset stays 0 except in the last branch, where 23.0 moves the label off the line;
            // reverse is passed as false in every case.
            double offset = 0.0;
            bool reverse = false;
            if (this.m_action == SuperMap.UI.Action.CreateRotatedRectangleF|| this.m_action == SuperMap.UI.Action.CreateCircleF|| this.m_action == SuperMap.UI.Action.CreateRoundF)
            {
                Geometry geometry = e.Geometry;
                double rotation = 0.0;
                // A plain ellipse supplies its own rotation, semi-minor axis and center.
                if (geometry is GeoEllipse)
                {
                    rotation = (geometry as GeoEllipse).Rotation;
                    length = (geometry as GeoEllipse).SemiminorAxis;
                    this.m_drawStep.BasePoint = (geometry as GeoEllipse).Center;
                }
                else if (geometry is GeoPie || geometry is GeoEllipticArc)
                {
                    // For a pie or arc the axis comes from the ellipse built at step 2. The
                    // cursor's distance from the line through its center at its rotation becomes
                    // the new semi-minor axis, unless that distance is 0.
                    if (this.m_ellipse != null)
                    {
                        rotation = this.m_ellipse.Rotation;
                        this.m_drawStep.BasePoint = this.m_ellipse.Center;
                        length = this.GetSemiminorAxis(this.m_ellipse.Center, this.m_drawStep.CurrentPoint, this.m_ellipse.Rotation);
                        if (length != 0.0)
                        {
                            this.m_ellipse.SemiminorAxis = length;
                        }
                    }
                }
                // Rotation plus 90 points across the axis, and one wrap keeps it at or below 360.
                // Example: rotation 300 gives 390, then 30.
                angle = rotation + 90.0;
                if (angle > 360.0)
                {
                    angle -= 360.0;
                }
                // The flag is set when the cursor lies on the other side of the axis line from the
                // rotation + 90 direction. The comparison flips for rotations between 90 and 270,
                // because there that direction lies below the line. Example: rotation 30 gives
                // 120, and a cursor under y = base.Y + (x − base.X)·tan 30° turns it into 300.
                bool cursorBelowAxis = false;
                if ((rotation >= 0.0 && rotation < 90.0) || (rotation > 270.0 && rotation <= 360.0))
                {
                    Point2D currentPoint = this.m_drawStep.CurrentPoint;
                    if (currentPoint.Y < (this.m_drawStep.CurrentPoint.X - this.m_drawStep.BasePoint.X) * Math.Tan(Math.PI * rotation / 180.0) + this.m_drawStep.BasePoint.Y)
                    {
                        cursorBelowAxis = true;
                    }
                }
                else if ((rotation >= 180.0 && rotation < 270.0) || (rotation > 90.0 && rotation < 180.0))
                {
                    Point2D currentPoint = this.m_drawStep.CurrentPoint;
                    if (currentPoint.Y > (this.m_drawStep.CurrentPoint.X - this.m_drawStep.BasePoint.X) * Math.Tan(Math.PI * rotation / 180.0) + this.m_drawStep.BasePoint.Y)
                    {
                        cursorBelowAxis = true;
                    }
                }
                else if (rotation == 90.0 || rotation == 270.0)
                {
                    Point2D currentPoint = this.m_drawStep.CurrentPoint;
                    if (currentPoint.X < this.m_drawStep.BasePoint.X)
                    {
                        cursorBelowAxis = true;
                    }
                }
                // Turning by 180 keeps the value within 0 to 360; for example, 120 becomes 300 and
                // 210 becomes 30.
                if (cursorBelowAxis)
                {
                    if (angle < 180.0)
                    {
                        angle += 180.0;
                    }
                    else
                    {
                        angle -= 180.0;
                    }
                }
                // CurrentPoint is replaced by the point length away along the chosen direction, so
                // the assistant line and the length box follow that direction instead of the raw
                // cursor.
                this.m_drawStep.CurrentPoint = this.m_drawAssistantLine.GetPoint2D(this.m_drawStep.BasePoint, length, angle);
            }
            else if (e.Geometry is GeoRoundRectangle)
            {
                GeoRoundRectangle geoRoundRectangle = e.Geometry as GeoRoundRectangle;
                if (this.m_isUp)
                {
                    this.m_drawStep.BasePoint = new Point2D(geoRoundRectangle.Bounds.Left + geoRoundRectangle.RadiusX, geoRoundRectangle.Bounds.Top);
                    this.m_drawStep.CurrentPoint = new Point2D(geoRoundRectangle.Bounds.Left + geoRoundRectangle.RadiusX, geoRoundRectangle.Bounds.Top - geoRoundRectangle.RadiusY);
                    angle = 270.0;
                }
                else
                {
                    this.m_drawStep.BasePoint = new Point2D(geoRoundRectangle.Bounds.Right - geoRoundRectangle.RadiusX, geoRoundRectangle.Bounds.Bottom);
                    this.m_drawStep.CurrentPoint = new Point2D(geoRoundRectangle.Bounds.Right - geoRoundRectangle.RadiusX, geoRoundRectangle.Bounds.Bottom + geoRoundRectangle.RadiusY);
                    angle = 90.0;
                }
                length = geoRoundRectangle.RadiusX;
            }
            else if (e.Geometry is GeoCircle)
            {
                angle = this.m_drawAssistantLine.GetAngle(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
                length = this.m_drawAssistantLine.GetRadius(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            }
            else
            {
                angle = this.m_drawAssistantLine.GetAngle(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
                length = this.m_drawAssistantLine.GetRadius(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
                offset = 23.0;
            }
            this.m_drawAssistantLine.DrawLengthAssisLine(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint, angle, offset, reverse);
            this.m_textBoxLength.Location = this.m_drawAssistantLine.GetTextBoxLengthLocation(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint, angle, offset);
            if (!this.m_textBoxLength.Locked)
            {
                this.m_textBoxLength.Text = length.ToString();
            }
            this.m_currentAngle = angle;
            this.m_formMap.MapControl.Refresh();
        }
        /// <summary>
        /// 展示长度的值
        /// </summary>
        /// <param name="e"></param>
        private void ShowLengthLength(TrackingEventArgs e)
        {
            // Shows the horizontal and vertical sides of the box spanned by the base point and the
            // cursor. Example: base (0,0) and cursor (6,−4) give length 6, width 4, and side ends
            // (6,0) and (0,−4). The cursor is below and to the right, so both label offsets stay
            // at +23.0.
            double length = Math.Abs(this.m_drawStep.CurrentPoint.X - this.m_drawStep.BasePoint.X);
            double width = Math.Abs(this.m_drawStep.CurrentPoint.Y - this.m_drawStep.BasePoint.Y);
            Point2D lengthSideEnd = new Point2D(this.m_drawStep.CurrentPoint.X, this.m_drawStep.BasePoint.Y);
            Point2D widthSideEnd = new Point2D(this.m_drawStep.BasePoint.X, this.m_drawStep.CurrentPoint.Y);
            if (!this.m_textBoxLength.Locked)
            {
                this.m_textBoxLength.Text = length.ToString();
            }
            if (!this.m_textBoxWidth.Locked)
            {
                this.m_textBoxWidth.Text = width.ToString();
            }
            // A cursor above the base point flips the length label to −23.0, and a cursor left of
            // it flips the width label, mirroring each label when the cursor crosses the base
            // point's row or column.
            double lengthLabelOffset = 23.0;
            if (this.m_drawStep.CurrentPoint.Y > this.m_drawStep.BasePoint.Y)
            {
                lengthLabelOffset = -23.0;
            }
            double widthLabelOffset = 23.0;
            if (this.m_drawStep.CurrentPoint.X < this.m_drawStep.BasePoint.X)
            {
                widthLabelOffset = -23.0;
            }
            this.m_textBoxLength.Location = this.m_drawAssistantLine.GetTextBoxLengthLocation(this.m_drawStep.BasePoint, lengthSideEnd, 0.0, lengthLabelOffset);
            this.m_textBoxWidth.Location = this.m_drawAssistantLine.GetTextBoxLengthLocation(this.m_drawStep.BasePoint, widthSideEnd, 90.0, widthLabelOffset);
            this.m_drawAssistantLine.DrawLengthAssisLine(this.m_drawStep.BasePoint, lengthSideEnd, 0.0, lengthLabelOffset, "LengthAssisLineX");
            this.m_drawAssistantLine.DrawLengthAssisLine(this.m_drawStep.BasePoint, widthSideEnd, 90.0, widthLabelOffset, "LengthAssisLineY");
            this.m_drawAssistantLine.DrawAssisRect(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
            this.m_formMap.MapControl.Refresh();
        }
        /// <summary>
        /// 动态跟随绘画内容
        /// </summary>
        /// <param name="e"></param>
        private void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            // Tracking handler, attached only in Center mode. For line-type actions it first takes
            // the last placed vertex of the geometry being drawn as the base point. It then
            // records the cursor as CurrentPoint and lets the current draw type render its boxes
            // and lines. Any exception in this path is discarded without output, unlike in the
            // other handlers.
            try
            {
                // 如果当前操作为画线（圆弧、曲线），原先的Draw方法无条件绘画第一个点，利用浮动Text画线时会自动绘第一个点到(0,0)的多余的线，所以和免提很像，这里处理省略掉第一个顶点，效果和免提一样
                if (this.m_action == SuperMap.UI.Action.CreateArcF|| this.m_action == SuperMap.UI.Action.CreateBesselF|| this.m_action == SuperMap.UI.Action.CreateBSplineF|| this.m_action == SuperMap.UI.Action.CreateLineF)
                {
                    // Line-type actions switch to length and angle as soon as a GeoLine or
                    // GeoCompound is tracked, even before UpdateDrawStep has changed the mode.
                    if (e.Geometry is GeoLine || e.Geometry is GeoCompound)
                    {
                        if (this.m_currentDrawType != DrawType.LengthAngle)
                        {
                            this.SetDrawState(DrawType.LengthAngle);
                        }
                        GeoLine geoLine = e.Geometry as GeoLine;
                        if (geoLine == null)
                        {
                            // A compound keeps one GeoLine per part, and its last part is normally
                            // the one being drawn.
                            GeoCompound geoCompound = e.Geometry as GeoCompound;
                            if (geoCompound != null)
                            {
                                geoLine = (geoCompound[geoCompound.PartCount - 1] as GeoLine);
                                if ((geoLine != null && geoLine.PartCount == 0 && geoCompound.PartCount > 1) || (geoLine == null && this.m_drawStep.Step == 0))
                                {
                                    // 复合线，如果同一次绘画出现三次以上的MouseDown时，不会添加新的子geoline，而是添加内容到子geoline的part中，但是第一次作画前geoline没有part的，这时候如果读取最后一个geoline[],会读出空空的part,要获得上一次绘画的部分，就得度geoline[count-2]
                                    geoLine = (geoCompound[geoCompound.PartCount - 2] as GeoLine);
                                }
                            }
                        }
                        // The last vertex of the last part is the moving end, and the one before
                        // it is the last placed vertex. Example: a part [P0, P1, cursor] has 3
                        // points, so P1 becomes the base. A part with a single vertex has nothing
                        // placed yet, so the base is left alone.
                        if (geoLine != null && geoLine[geoLine.PartCount - 1].Count > 1)
                        {
                            // At step 0 the vertex is pushed as a new step; afterwards it
                            // overwrites the current base point instead of adding another step.
                            if (this.m_drawStep.Step == 0)
                            {
                                this.m_drawStep.AddStep(geoLine[geoLine.PartCount - 1][geoLine[geoLine.PartCount - 1].Count - 2]);
                            }
                            else
                            {
                                this.m_drawStep.BasePoint = geoLine[geoLine.PartCount - 1][geoLine[geoLine.PartCount - 1].Count - 2];
                            }
                        }
                    }
                }
                // Nothing is shown while the tracked position equals the base point; otherwise the
                // Show method for the current draw type runs.
                this.m_drawStep.CurrentPoint = new Point2D(e.X, e.Y);
                if (this.m_drawStep.BasePoint != this.m_drawStep.CurrentPoint)
                {
                    if (this.m_currentDrawType == DrawType.LengthAngle)
                    {
                        this.ShowLengthAngle(e);
                    }
                    else if (this.m_currentDrawType == DrawType.Length)
                    {
                        this.ShowLength(e);
                    }
                    else if (this.m_currentDrawType == DrawType.Angle)
                    {
                        this.ShowAngle(e);
                    }
                    else if (this.m_currentDrawType == DrawType.LengthLength)
                    {
                        this.ShowLengthLength(e);
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Replaces the boxes for a new mode. The old boxes are closed and disposed first and the
        /// locked-move anchor is cleared. Then one or two boxes are built, each with the
        /// command-key handler attached. The first box uses OffsetX 16 and OffsetY 24, and a second
        /// box sits one box height plus 1 below it. Boxes not used by the new mode stay null, which
        /// the null checks elsewhere rely on.
        /// </summary>
        private void SetDrawState(DrawType drawType)
        {
            this.m_currentDrawType = drawType;
            this.DisposeTextBoxs();
            // Clearing before makes the next mouse move with a locked box store a fresh anchor.
            this.before = System.Drawing.Point.Empty;

            if (this.m_currentDrawType == DrawType.XY)
            {
                this.m_textBoxX = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.X);
                this.m_textBoxX.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxX.OffsetX = 16;
                this.m_textBoxX.OffsetY = 24;
                this.m_textBoxX.Param = MapEditorResources.String_PrecisionParam_X;
                this.m_textBoxY = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Y);
                this.m_textBoxY.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxY.OffsetX = this.m_textBoxX.OffsetX;
                this.m_textBoxY.OffsetY = this.m_textBoxX.OffsetY + this.m_textBoxX.Height + 1;
                this.m_textBoxY.Param = MapEditorResources.String_PrecisionParam_Y;
                // Unlike the other modes, the X/Y boxes are filled at once from the cursor
                // position instead of starting at "0".
                this.SetXYText();
                return;
            }
            if (this.m_currentDrawType == DrawType.LengthAngle)
            {
                this.m_textBoxLength = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Length);
                this.m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxLength.OffsetX = 16;
                this.m_textBoxLength.OffsetY = 24;
                this.m_textBoxLength.Param = MapEditorResources.String_PrecisionParam_Length;
                this.m_textBoxAngle = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Angle);
                this.m_textBoxAngle.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxAngle.OffsetX = this.m_textBoxLength.OffsetX;
                this.m_textBoxAngle.OffsetY = this.m_textBoxLength.OffsetY + this.m_textBoxLength.Height + 1;
                this.m_textBoxAngle.Param = MapEditorResources.String_PrecisionParam_Angle;
                this.m_textBoxAngle.Text = "0";
                this.m_textBoxLength.Text = "0";
                return;
            }
            if (this.m_currentDrawType == DrawType.Length)
            {
                this.m_textBoxLength = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Length);
                this.m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxLength.OffsetX = 16;
                this.m_textBoxLength.OffsetY = 24;
                this.m_textBoxLength.Param = MapEditorResources.String_PrecisionParam_Length;
                this.m_textBoxLength.Text = "0";
                return;
            }
            if (this.m_currentDrawType == DrawType.LengthLength)
            {
                this.m_textBoxLength = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Length);
                this.m_textBoxLength.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxLength.OffsetX = 16;
                this.m_textBoxLength.OffsetY = 24;
                this.m_textBoxLength.Param = MapEditorResources.String_PrecisionParam_Length;
                this.m_textBoxWidth = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Length);
                this.m_textBoxWidth.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxWidth.OffsetX = this.m_textBoxLength.OffsetX;
                this.m_textBoxWidth.OffsetY = this.m_textBoxLength.OffsetY + this.m_textBoxLength.Height + 1;
                this.m_textBoxWidth.Param = MapEditorResources.String_PrecisionParam_Width;
                this.m_textBoxLength.Text = "0";
                this.m_textBoxWidth.Text = "0";
                return;
            }
            if (this.m_currentDrawType == DrawType.Angle)
            {
                this.m_textBoxAngle = new GeometryParamTextBox(this.m_formMap.MapControl, ParamType.Angle);
                this.m_textBoxAngle.CommandKeyPressed += new EventHandler<KeyEventArgs>(this.textBox_CommandKeyPressed);
                this.m_textBoxAngle.OffsetX = 16;
                this.m_textBoxAngle.OffsetY = 24;
                this.m_textBoxAngle.Param = MapEditorResources.String_PrecisionParam_Angle;
                this.m_textBoxAngle.Text = "0";
            }
        }
        /// <summary>
        /// Closes, disposes and nulls each box that exists. The nulls are what let
        /// HasLockedTextBox, UnlockTextBoxs and GetMousePointOnMap's mode checks line up with the
        /// boxes of the current mode.
        /// </summary>
        private void DisposeTextBoxs()
        {
            try
            {
                if (this.m_textBoxX != null)
                {
                    this.m_textBoxX.Close();
                    this.m_textBoxX.Dispose();
                    this.m_textBoxX = null;
                }
                if (this.m_textBoxY != null)
                {
                    this.m_textBoxY.Close();
                    this.m_textBoxY.Dispose();
                    this.m_textBoxY = null;
                }
                if (this.m_textBoxLength != null)
                {
                    this.m_textBoxLength.Close();
                    this.m_textBoxLength.Dispose();
                    this.m_textBoxLength = null;
                }
                if (this.m_textBoxWidth != null)
                {
                    this.m_textBoxWidth.Close();
                    this.m_textBoxWidth.Dispose();
                    this.m_textBoxWidth = null;
                }
                if (this.m_textBoxAngle != null)
                {
                    this.m_textBoxAngle.Close();
                    this.m_textBoxAngle.Dispose();
                    this.m_textBoxAngle = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Called after each input point, so every box of the next step starts out following the
        /// cursor again.
        /// </summary>
        private void UnlockTextBoxs()
        {
            try
            {
                if (this.m_textBoxX != null)
                {
                    this.m_textBoxX.Locked = false;
                }
                if (this.m_textBoxY != null)
                {
                    this.m_textBoxY.Locked = false;
                }
                if (this.m_textBoxLength != null)
                {
                    this.m_textBoxLength.Locked = false;
                }
                if (this.m_textBoxWidth != null)
                {
                    this.m_textBoxWidth.Locked = false;
                }
                if (this.m_textBoxAngle != null)
                {
                    this.m_textBoxAngle.Locked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// True if any existing box is locked; MapControl_MouseMove uses it to decide whether to
        /// hold the screen cursor at the typed position.
        /// </summary>
        private bool HasLockedTextBox()
        {
            bool result = false;
            if ((this.m_textBoxX != null && this.m_textBoxX.Locked) || (this.m_textBoxY != null && this.m_textBoxY.Locked) || (this.m_textBoxLength != null && this.m_textBoxLength.Locked) || (this.m_textBoxWidth != null && this.m_textBoxWidth.Locked) || (this.m_textBoxAngle != null && this.m_textBoxAngle.Locked))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Undo, redo and new points all change DrawStep first and then call UpdateDrawStep, so the
        /// boxes match the new step count.
        /// </summary>
        private void StepGoBack()
        {
            this.m_drawStep.GoBack();
            this.UpdateDrawStep();
        }
        private void StepGoForward()
        {
            this.m_drawStep.GoForward();
            this.UpdateDrawStep();
        }
        /// <summary>
        /// Only the point-input handler calls this, and only in Center mode.
        /// </summary>
        private void StepAddNew(Point2D basePoint)
        {
            this.m_drawStep.AddStep(basePoint);
            this.UpdateDrawStep();
        }
        /// <summary>
        /// Clears the tracking layer and picks the input mode from the action and the new step
        /// count, with step 0 always returning to X/Y. Steps not matched by any branch keep the
        /// current mode. For round and circle it also saves the first point at step 1 and builds
        /// m_ellipse at step 2. For round rectangles it saves the first corner and whether the
        /// second corner lies above it.
        /// </summary>
        private void UpdateDrawStep()
        {
            try
            {
                this.m_formMap.MapControl.Map.TrackingLayer.Clear();
                this.m_formMap.MapControl.Map.RefreshTrackingLayer();
                if (this.m_drawStep.Step == 0 && this.m_currentDrawType != DrawType.XY)
                {
                    this.SetDrawState(DrawType.XY);
                }

                // Polyline-like actions enter every segment after the first point as a length and
                // an angle.
                if (this.m_action == SuperMap.UI.Action.CreateLineF || this.m_action == SuperMap.UI.Action.CreateArcF || this.m_action == SuperMap.UI.Action.CreatePointF || this.m_action == SuperMap.UI.Action.CreatePolylineF || this.m_action == SuperMap.UI.Action.CreateBesselF || this.m_action == SuperMap.UI.Action.CreateBSplineF || this.m_action == SuperMap.UI.Action.CreateParallelLineF || this.m_action == SuperMap.UI.Action.CreateParallelF || this.m_action == SuperMap.UI.Action.CreateEditedLineF || this.m_action == SuperMap.UI.Action.CreateEditedPolygonF || this.m_action == SuperMap.UI.Action.CreateEditedParallelLineF || this.m_action == SuperMap.UI.Action.CreateEditedParallelF || this.m_action == SuperMap.UI.Action.CreateSectorF || this.m_action == SuperMap.UI.Action.CreateEditedPolylineF || this.m_action == SuperMap.UI.Action.CreateEditedArcF)
                {
                    if (this.m_drawStep.Step > 0 && this.m_currentDrawType != DrawType.LengthAngle)
                    {
                        this.SetDrawState(DrawType.LengthAngle);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreateCurveF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.SetDrawState(DrawType.Length);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreatePolygonCurveF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.SetDrawState(DrawType.Length);
                    }
                    else if (this.m_drawStep.Step > 1 && this.m_currentDrawType != DrawType.LengthAngle)
                    {
                        this.SetDrawState(DrawType.LengthAngle);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreateRectangleF || this.m_action == SuperMap.UI.Action.CreateEllipseF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.SetDrawState(DrawType.LengthLength);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreateRotatedRectangleF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.SetDrawState(DrawType.LengthAngle);
                    }
                    else if (this.m_drawStep.Step == 2)
                    {
                        this.SetDrawState(DrawType.Length);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreateRoundF || this.m_action == SuperMap.UI.Action.CreateCircleF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.m_ellipseFirstPoint = new Point2D(this.m_drawStep.BasePoint.X, this.m_drawStep.BasePoint.Y);
                        this.SetDrawState(DrawType.LengthAngle);
                    }
                    else if (this.m_drawStep.Step == 2)
                    {
                        this.SetDrawState(DrawType.Length);
                        // The ellipse runs from the saved first point to the current base point,
                        // and ShowLength and ShowAngle read its center and rotation from here on.
                        this.CreateEllipse(this.m_ellipseFirstPoint, this.m_drawStep.BasePoint);
                    }
                    else if (this.m_drawStep.Step == 3)
                    {
                        this.SetDrawState(DrawType.Angle);
                    }
                    else if (this.m_drawStep.Step == 4 && this.m_currentDrawType != DrawType.Angle)
                    {
                        this.SetDrawState(DrawType.Angle);
                    }
                }
                else if (this.m_action == SuperMap.UI.Action.CreateRoundRectangleF)
                {
                    if (this.m_drawStep.Step == 1)
                    {
                        this.m_roundRectPoint = new Point2D(this.m_drawStep.BasePoint.X, this.m_drawStep.BasePoint.Y);
                        this.SetDrawState(DrawType.LengthLength);
                    }
                    else if (this.m_drawStep.Step == 2)
                    {
                        // Compares the Y values of the two corners; ShowLength uses m_isUp to pick
                        // which edge the radius line starts from.
                        if (this.m_roundRectPoint.Y < this.m_drawStep.BasePoint.Y)
                        {
                            this.m_isUp = true;
                        }
                        else
                        {
                            this.m_isUp = false;
                        }
                        this.SetDrawState(DrawType.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 重置绘画的状态
        /// </summary>
        private void ResetDrawStep()
        {
            // Drops every stored point and the tracking graphics, then returns to X/Y boxes.
            // m_ellipse and the round-rectangle fields keep their values until a later step 1 or 2
            // overwrites them.
            this.m_drawStep.Reset();
            this.m_formMap.MapControl.Map.TrackingLayer.Clear();
            this.m_formMap.MapControl.Map.RefreshTrackingLayer();
            this.SetDrawState(DrawType.XY);
        }
        /// <summary>
        /// 创建椭圆，椭圆是通过外接矩形生成的
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        private void CreateEllipse(Point2D startPoint, Point2D endPoint)
        {
            // Builds m_ellipse from two points. The center is their midpoint, the half-distance is
            // passed after the center with 1.0 after it, and the rotation is the direction from
            // start to end in degrees. Example: (0,0) to (4,3) gives center (2,1.5), half-distance
            // 2.5, and rotation atan(0.75) ≈ 36.87.
            try
            {
                Point2D center = new Point2D((startPoint.X + endPoint.X) / 2.0, (startPoint.Y + endPoint.Y) / 2.0);
                double semiminorAxis = Math.Sqrt(Math.Pow(startPoint.X - endPoint.X, 2.0) + Math.Pow(startPoint.Y - endPoint.Y, 2.0)) / 2.0;
                double rotation = 0.0;
                if (endPoint.X > startPoint.X)
                {
                    rotation = Math.Atan((endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X));
                }
                else if (endPoint.X < startPoint.X)
                {
                    // An end to the left adds π to Atan, so the direction lands in the left half.
                    // Example: (0,0) to (−4,3) gives π − 0.6435, about 143.13 degrees.
                    rotation = Math.PI + Math.Atan((endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X));
                }
                else
                {
                    rotation = 1.5707963267948966;
                }
                // An end below the start adds another π. Example: (0,0) to (4,−3) gives −36.87 +
                // 180 = 143.13 degrees.
                if (endPoint.Y < startPoint.Y)
                {
                    rotation += Math.PI;
                }
                rotation = rotation * 180.0 / Math.PI;
                this.m_ellipse = new GeoEllipse(center, semiminorAxis, 1.0, rotation);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        /// <summary>
        /// Ends the session. It disposes the boxes and assistant graphics, clears the tracking
        /// layer, removes the stored wrappers while the control is not disposed, and disposes
        /// m_ellipse. Removal uses the references saved in StartDraw, so it detaches exactly what
        /// was added there.
        /// </summary>
        internal void EndDraw()
        {
            try
            {
                MapControl mapControl = this.m_formMap.MapControl;
                this.DisposeTextBoxs();
                this.m_drawAssistantLine.Dispose();
                mapControl.Map.TrackingLayer.Clear();
                if (!mapControl.IsDisposed)
                {
                    if (this.isTrackingRegisted)
                    {
                        this.m_formMap.MapControl.Tracking -= this.m_trackingHandler;
                        this.isTrackingRegisted = false;
                    }
                    this.m_formMap.MapControl.Undone -= this.m_undoneHandler;
                    this.m_formMap.MapControl.Redone -= this.m_redoneHandler;
                    mapControl.MouseMove -= this.m_mouseMoveHandler;
                    this.m_formMap.MapControl.PointInputed -= this.m_pointInputHandler;
                    this.m_formMap.MapControl.Tracked -= this.m_trackedHandler;
                    this.m_formMap.MapControl.MouseUp -= this.m_mouseUpHandler;
                    this.m_formMap.MapControl.KeyUp -= this.m_keyUpHandler;
                    ((Form)this.m_formMap).KeyDown -= this.m_keyDownHandler;
                }
                if (this.m_ellipse != null)
                {
                    this.m_ellipse.Dispose();
                    this.m_ellipse = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        /// <summary>
        /// Keys that a box reports as commands: Tab passes false and Shift+Tab passes true to
        /// SetTextBoxFocus, and Return enters the typed point.
        /// </summary>
        private void textBox_CommandKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                this.SetTextBoxFocus(false);
                return;
            }
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                this.SetTextBoxFocus(true);
                return;
            }
            if (e.KeyData == Keys.Return)
            {
                this.AddPoint();
            }
        }
        
        /// <summary>
        /// In two-box modes, focus goes to the other box when the box checked first already has it,
        /// and otherwise to that box. Single-box modes simply refocus their only box. The box
        /// fields used for each mode were created by SetDrawState for that mode.
        /// </summary>
        private void SetTextBoxFocus(bool isBack)
        {
            try
            {
                if (this.m_currentDrawType == DrawType.XY)
                {
                    if (this.m_textBoxX.TextBox.Focused)
                    {
                        this.m_textBoxY.TextBox.Focus();
                    }
                    else
                    {
                        this.m_textBoxX.TextBox.Focus();
                    }
                }
                else if (this.m_currentDrawType == DrawType.LengthAngle)
                {
                    if (this.m_textBoxAngle.TextBox.Focused)
                    {
                        this.m_textBoxLength.TextBox.Focus();
                    }
                    else
                    {
                        this.m_textBoxAngle.TextBox.Focus();
                    }
                }
                else if (this.m_currentDrawType == DrawType.Length)
                {
                    this.m_textBoxLength.TextBox.Focus();
                }
                else if (this.m_currentDrawType == DrawType.LengthLength)
                {
                    if (this.m_textBoxLength.TextBox.Focused)
                    {
                        this.m_textBoxWidth.TextBox.Focus();
                    }
                    else
                    {
                        this.m_textBoxLength.TextBox.Focus();
                    }
                }
                else if (this.m_currentDrawType == DrawType.Angle)
                {
                    this.m_textBoxAngle.TextBox.Focus();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Turns the box texts into a map point for the current mode, relative to the current base
        /// point. Text that fails to parse leaves Point2D.Empty, which AddPoint and
        /// MapControl_MouseMove treat as no point.
        /// </summary>
        private Point2D GetMousePointOnMap()
        {
            Point2D mousePoint = Point2D.Empty;
            try
            {
                double x = this.m_drawStep.BasePoint.X;
                double y = this.m_drawStep.BasePoint.Y;
                if (this.m_currentDrawType == DrawType.XY)
                {
                    if (double.TryParse(this.m_textBoxX.Text, out x) && double.TryParse(this.m_textBoxY.Text, out y))
                    {
                        mousePoint = new Point2D(x, y);
                    }
                }
                else if (this.m_currentDrawType == DrawType.LengthAngle)
                {
                    double length = 0.0;
                    double angle = 0.0;
                    if (double.TryParse(this.m_textBoxLength.Text, out length) && double.TryParse(this.m_textBoxAngle.Text, out angle))
                    {
                        mousePoint = this.m_drawAssistantLine.GetPoint2D(this.m_drawStep.BasePoint, length, angle);
                    }
                }
                else if (this.m_currentDrawType == DrawType.Length)
                {
                    double length = 0.0;
                    if (double.TryParse(this.m_textBoxLength.Text, out length))
                    {
                        // The direction comes from m_currentAngle, set by ShowLength on the last
                        // tracking update, so a typed length follows the direction shown on
                        // screen.
                        mousePoint = this.m_drawAssistantLine.GetPoint2D(this.m_drawStep.BasePoint, length, this.m_currentAngle);
                    }
                }
                else if (this.m_currentDrawType == DrawType.LengthLength)
                {
                    double baseX = this.m_drawStep.BasePoint.X;
                    double baseY = this.m_drawStep.BasePoint.Y;
                    double length = 0.0;
                    double width = 0.0;
                    if (double.TryParse(this.m_textBoxLength.Text, out length) && double.TryParse(this.m_textBoxWidth.Text, out width))
                    {
                        // The sign of each side follows which side of the base point the cursor is
                        // on. Example: base (10,10), cursor (5,20), length 4 and width 3 give
                        // (6,13).
                        if (this.m_drawStep.CurrentPoint.X > this.m_drawStep.BasePoint.X)
                        {
                            x = baseX + length;
                        }
                        else
                        {
                            x = baseX - length;
                        }
                        if (this.m_drawStep.CurrentPoint.Y > this.m_drawStep.BasePoint.Y)
                        {
                            y = baseY + width;
                        }
                        else
                        {
                            y = baseY - width;
                        }
                        mousePoint = new Point2D(x, y);
                    }
                }
                else if (this.m_currentDrawType == DrawType.Angle)
                {
                    double length = 0.0;
                    // Angle mode keeps the current base-to-cursor length and replaces only the
                    // direction with the typed angle.
                    double angle = this.m_currentAngle;
                    if (double.TryParse(this.m_textBoxAngle.Text, out angle))
                    {
                        length = this.m_drawAssistantLine.GetLength(this.m_drawStep.BasePoint, this.m_drawStep.CurrentPoint);
                        mousePoint = this.m_drawAssistantLine.GetPoint2D(this.m_drawStep.BasePoint, length, angle);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return mousePoint;
        }
        /// <summary>
        /// Feeds the typed point to the control as if it were clicked. The point is converted to a
        /// pixel and a single left press is raised there with snap tolerance set to 0, and the
        /// tolerance is put back afterwards. Because the pixel is rounded, m_toAddPoint and
        /// m_isAddByInput are set first, so the point-input handler can substitute the exact map
        /// value.
        /// </summary>
        private void AddPoint()
        {
            try
            {
                Point2D mousePointOnMap = this.GetMousePointOnMap();
                if (mousePointOnMap != Point2D.Empty)
                {
                    MapControl mapControl = this.m_formMap.MapControl;
                    System.Drawing.Point point = mapControl.Map.MapToPixel(mousePointOnMap);
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                    this.m_toAddPoint = mousePointOnMap;
                    this.m_isAddByInput = true;
                    int tolerance = mapControl.SnapSetting.Tolerance;
                    mapControl.SnapSetting.Tolerance = 0;
                    mapControl.DoMouseDown(e);
                    mapControl.SnapSetting.Tolerance = tolerance;
                    // If the entered point lies outside the current view, the map is recentered on
                    // it after the press.
                    if (!mapControl.Map.ViewBounds.Contains(mousePointOnMap))
                    {
                        mapControl.Map.Center = mousePointOnMap;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        // record the location of mouse-move during locked-events
        private System.Drawing.Point before = System.Drawing.Point.Empty;
        /// <summary>
        /// Keeps the X/Y boxes in step with the cursor, and while any box is locked it holds the
        /// screen cursor at the point the boxes describe. The first move after locking stores
        /// before as the anchor. A move with no button held that drifts more than 5 pixels from the
        /// anchor on either axis puts the cursor back and makes that move's location the new
        /// anchor. Example: with anchor (100,100), a move to (104,103) does nothing, while
        /// (107,100) moves the cursor.
        /// </summary>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetXYText();
            // 由鼠标移动产生的点将不再和固定的点匹配
            bool hasLock = this.HasLockedTextBox();
            if (hasLock&& before == System.Drawing.Point.Empty)
            {
                before = e.Location;
            }
            if (hasLock && e.Button == MouseButtons.None)
            {
                if (Math.Abs(e.X - before.X) > 5 || Math.Abs(e.Y - before.Y) > 5)
                {
                    MapControl mapControl = this.m_formMap.MapControl;
                    Point2D mousePointOnMap = this.GetMousePointOnMap();
                    if (mousePointOnMap == Point2D.Empty)
                    {
                        return;
                    }
                    // The map point goes from map to control pixel to screen, because
                    // Cursor.Position is in screen coordinates.
                    System.Drawing.Point point = mapControl.PointToScreen(mapControl.Map.MapToPixel(mousePointOnMap));
                    // If the target lies outside the view, the map is recentered on it and
                    // refreshed.
                    if (!mapControl.Map.ViewBounds.Contains(mousePointOnMap))
                    {
                        mapControl.Map.Center = mousePointOnMap;
                        mapControl.Map.Refresh();
                    }
                    Cursor.Position = point;

                    // 记住移动过的距离
                    before = e.Location;
                }
            }
        }
        
        /// <summary>
        /// Only in XY mode: converts the screen cursor to control pixels and then to map
        /// coordinates, and writes each value into its box unless that box is locked.
        /// </summary>
        private void SetXYText()
        {
            try
            {
                if (this.m_currentDrawType == DrawType.XY)
                {
                    System.Drawing.Point point = this.m_formMap.MapControl.PointToClient(System.Windows.Forms.Cursor.Position);
                    Point2D point2D = this.m_formMap.MapControl.Map.PixelToMap(point);
                    if (!this.m_textBoxX.Locked)
                    {
                        this.m_textBoxX.Text = point2D.X.ToString();
                    }
                    if (!this.m_textBoxY.Locked)
                    {
                        this.m_textBoxY.Text = point2D.Y.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        /// <summary>
        /// Runs when the control accepts a point. For a point from AddPoint it overwrites the
        /// reported coordinates with m_toAddPoint while snap tolerance is 0. It then unlocks all
        /// boxes and, in Center mode, records the point as a new step. The finally block clears
        /// m_isAddByInput even if a step throws, so a later mouse click is not handled as typed
        /// input.
        /// </summary>
        private void mapControl_PointInputed(object sender, PointInputEventArgs e)
        {
            try
            {
                try
                {
                    if (this.m_isAddByInput)
                    {
                        // sender is cast to MapControl; this handler is attached only to the map
                        // control's PointInputed event.
                        MapControl mapControl = sender as MapControl;
                        int tolerance = mapControl.SnapSetting.Tolerance;
                        mapControl.SnapSetting.Tolerance = 0;
                        // The point handed back is exactly the typed point.
                        // For a typed (100, 50), the control receives (100, 50).
                        e.X = this.m_toAddPoint.X;
                        e.Y = this.m_toAddPoint.Y;
                        mapControl.Map.Refresh();
                        mapControl.SnapSetting.Tolerance = tolerance;
                    }
                    this.UnlockTextBoxs();
                    // In Track mode the step count is not changed here.
                    if (this.m_formMap.DrawState.DrawMode == DrawMode.Center)
                    {
                        this.StepAddNew(new Point2D(e.X, e.Y));
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
                }
            }
            finally
            {
                this.m_isAddByInput = false;
            }
        }
        /// <summary>
        /// Return enters the typed point. Up, Page Up and Tab call SetTextBoxFocus with false, and
        /// Down, Page Down and Shift+Tab call it with true.
        /// </summary>
        private void form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.AddPoint();
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Prior)
            {
                this.SetTextBoxFocus(false);
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Next)
            {
                this.SetTextBoxFocus(true);
                return;
            }
            if (e.KeyData == Keys.Tab)
            {
                this.SetTextBoxFocus(false);
                return;
            }
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                this.SetTextBoxFocus(true);
            }
        }
        
        /// <summary>
        /// Input modes. Each one decides which boxes SetDrawState builds, which Show method the
        /// tracking handler calls, and how GetMousePointOnMap reads the boxes.
        /// </summary>
        private enum DrawType
        {
            XY,
            Length,
            Angle,
            LengthAngle,
            LengthLength
        }
        /// <summary>
        /// Undo-aware list of placed base points. m_step counts how many points of m_basePoints are
        /// active, from 0 up to the list count. Points past it are kept for redo until AddStep
        /// trims them.
        /// </summary>
        internal class DrawStep
        {
            /// <summary>
            /// Number of active base points; BasePoint reads index m_step − 1.
            /// </summary>
            private int m_step;
            private System.Collections.Generic.List<Point2D> m_basePoints;
            /// <summary>
            /// Last tracked cursor position, kept apart from the stored points and left unchanged
            /// by GoBack, GoForward and Reset.
            /// </summary>
            private Point2D m_currentPoint;

            public DrawStep()
            {
                this.m_step = 0;
                this.m_basePoints = new System.Collections.Generic.List<Point2D>();
            }
            internal int Step
            {
                get
                {
                    return this.m_step;
                }
                set
                {
                    this.m_step = value;
                }
            }
            /// <summary>
            /// Exposes the list itself, so changes made through it bypass the step counter.
            /// </summary>
            internal System.Collections.Generic.List<Point2D> BasePoints
            {
                get
                {
                    return this.m_basePoints;
                }
                set
                {
                    this.m_basePoints = value;
                }
            }
            /// <summary>
            /// The active base point is the last one within m_step. At step 0 it reads as
            /// Point2D.Empty, and setting it has no effect. Example: points [A, B, C] at step 2
            /// give B.
            /// </summary>
            internal Point2D BasePoint
            {
                get
                {
                    if (this.m_step > 0)
                    {
                        return this.m_basePoints[this.m_step - 1];
                    }
                    return Point2D.Empty;
                }
                set
                {
                    if (this.m_step > 0)
                    {
                        this.m_basePoints[this.m_step - 1] = value;
                    }
                }
            }
            internal Point2D CurrentPoint
            {
                get
                {
                    return this.m_currentPoint;
                }
                set
                {
                    this.m_currentPoint = value;
                }
            }
            /// <summary>
            /// Undo moves back one point but keeps it for redo, and the step never goes below 0.
            /// </summary>
            internal void GoBack()
            {
                this.m_step--;
                if (this.m_step < 0)
                {
                    this.m_step = 0;
                }
            }
            /// <summary>
            /// Redo brings back one kept point, never past the list count. Example: [A, B, C] at
            /// step 1 goes to 2, while at step 3 it stays at 3.
            /// </summary>
            internal void GoForward()
            {
                this.m_step++;
                if (this.m_step > this.m_basePoints.Count)
                {
                    this.m_step = this.m_basePoints.Count;
                }
            }
            internal void AddStep(Point2D basePoint)
            {
                // With Step 0 every stored point is trimmed, so an AddStep after undoing all the
                // way back starts a fresh history.
                if (this.m_step >= 0 && this.m_step < this.m_basePoints.Count)
                {
                    this.m_basePoints.RemoveRange(this.m_step, this.m_basePoints.Count - this.m_step);
                }
                // Example: with [A, B, C] at step 2, adding D trims C and gives [A, B, D] at step
                // 3.
                this.m_step++;
                this.m_basePoints.Add(basePoint);
            }
            /// <summary>
            /// Drops every point, so nothing is left to redo afterwards.
            /// </summary>
            internal void Reset()
            {
                this.m_step = 0;
                this.m_basePoints.Clear();
            }
        }
    }
}
