/*
 * Implements interactive distance, angle and area measurement on a map control. BeginMeasure takes
 * the map control of the active map form, switches its action to polyline or polygon drawing, and
 * subscribes to tracking, mouse, key and form events. While the user draws, MapControl_Tracking
 * sends each update to MeasureDistance, MeasureAngle or MeasureArea, which draw helper lines, arcs
 * and labels on the tracking layer and move two floating read-only text boxes that show live
 * values. MapControl_Tracked finalizes the geometry and labels and raises the completed event. A
 * right click outside pan mode, Escape, closing the form or switching to a non-navigation action
 * ends the session through EndMeasure, and the fields m_measureType, m_totalLength, m_area,
 * m_textTags, m_angles, m_inPan and m_measureNewMap carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图的量算类
    /// </summary>
    internal class MapMeasure : Measure
    {
        #region 成员变量
        /// <summary>
        /// 量算时跟随鼠标移动，显示距离总长度或总面积或当前角度的文本框
        /// </summary>
        private TextBox m_textBoxFirst;
        /// <summary>
        /// 量算时跟随鼠标移动，显示当前距离或当前方位角的文本框
        /// </summary>
        private TextBox m_textBoxSecond;
        /// <summary>
        /// 量算所附加的MapControl控件
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// 量算时绑定了关闭和按键事件的窗体
        /// </summary>
        private Form m_measureForm;
        /// <summary>
        /// 当前的Action状态是否是Action.Pan
        /// </summary>
        private bool m_inPan;
        /// <summary>
        /// 是否正在量算
        /// </summary>
        private bool m_inSetmeasure = false;
        /// <summary>
        /// 距离总长度
        /// </summary>
        private double m_totalLength = 0.0;
        /// <summary>
        /// 添加到跟踪图层上的用来显示每段距离的文本的Tag
        /// </summary>
        private List<string> m_textTags;
        /// <summary>
        /// 选定的长度单位
        /// </summary>
        private string m_beforeUnit;
        /// <summary>
        /// 角度集合
        /// </summary>
        private List<double> m_angles;
        /// <summary>
        /// Angle reported by the previous tracking event; MeasureAngle copies it into m_angles
        /// before overwriting it, so the slot for a vertex keeps the last value seen before the
        /// next vertex was added.
        /// </summary>
        private double m_beforeAngle = 0;
        /// <summary>
        /// 方位角
        /// </summary>
        private double m_beforeAzimuth = 0.0;
        /// <summary>
        /// Number of vertices already reported to the output window by MeasureAngle; it is compared
        /// with the current point count to detect a newly added vertex, and EndMeasure resets it to
        /// 0.
        /// </summary>
        private int m_beforePointsCount = 0;
        /// <summary>
        /// 测量面积
        /// </summary>
        private double m_area;
        /// <summary>
        /// 量算用到的对象的名字
        /// </summary>
        private readonly string m_mesureLineTag = "mesureLineTag";
        /// <summary>
        /// 量算用到的文本的Tag的标题
        /// </summary>
        private readonly string m_textTagTitle = "DistanceText";
        //成图中槽量算结果显示完毕后是否新建文档
        private bool m_measureNewMap = true;
        #endregion

        #region 构造函数
        /// <summary>
        /// The two floating text boxes are created once here and reused by every session; they are
        /// attached to the map control when a session begins and detached when it ends.
        /// </summary>
        public MapMeasure(IForm form)
            : base(form)
        {
            BuildTextBoxs();
        }
        #endregion

        #region 私有方法
        
        /// <summary>
        /// Tag of the single helper object (distance auxiliary lines or the angle compound) kept on
        /// the tracking layer; IndexOfTrackingObject, UpdateTrackingObject and RemoveLineAssistant
        /// find it by this tag.
        /// </summary>
        private static string g_TrakcingObjectName = "_MapMeasure_TrackingObjectName";		//标识临时对象
        /// <summary>
        /// Pixel distance, converted to map units in MeasureDistance, between the measured segment
        /// and its parallel auxiliary line.
        /// </summary>
        private static int g_AssistantLineInterval = 50;									//辅助线文本框离测量线的距离
        private static int g_TextBoxOffsetX = 20;											//显示值的文本框X偏移
        private static int g_TextBoxOffsetY = 20;											//显示值的文本框Y偏移

        private static double g_TextFontHeight = 45;	//标注字体大小
        /// <summary>
        /// Line symbol, width and colour shared by the distance auxiliary lines and, through
        /// GetDefaultLineStyle, by the angle axis and arcs.
        /// </summary>
        private static int g_LineSymbolID = 2;
        private static double g_LineWidth = 0.4;
        private static Color g_LineColor = Color.Blue;

        /// <summary>
        /// 初始化 文本框
        /// </summary>
        private void BuildTextBoxs()
        {
            // Any exception while building the boxes is swallowed, leaving the fields possibly
            // null.
            try
            {
                m_textBoxFirst = new TextBox();
                m_textBoxFirst.ReadOnly = true;
                m_textBoxFirst.AutoSize = true;
                m_textBoxFirst.BackColor = SystemColors.Window;
                m_textBoxFirst.BorderStyle = BorderStyle.None;
                // The text boxes sit above the map under the cursor, so their mouse events are
                // forwarded to the map control to keep drawing working when the pointer passes
                // over a box.
                m_textBoxFirst.MouseUp += new MouseEventHandler(m_textBox_MouseUp);
                m_textBoxFirst.MouseDown += new MouseEventHandler(m_textBox_MouseDown);
                m_textBoxFirst.MouseMove += new MouseEventHandler(m_textBox_MouseMove);
                //量算时隐藏textbox的右键菜单
                m_textBoxFirst.ContextMenu = new ContextMenu();
                // Giving the box an empty context menu with an empty Popup handler stops the
                // standard edit menu from appearing on right click, which is used to end or resume
                // the measurement.
                m_textBoxFirst.ContextMenu.Popup += new EventHandler(ContextMenu_Popup);


                m_textBoxSecond = new TextBox();
                m_textBoxSecond.ReadOnly = true;
                m_textBoxSecond.AutoSize = true;
                m_textBoxSecond.BackColor = SystemColors.Window;
                m_textBoxSecond.BorderStyle = BorderStyle.None;
                m_textBoxSecond.MouseUp += new MouseEventHandler(m_textBox_MouseUp);
                m_textBoxSecond.MouseDown += new MouseEventHandler(m_textBox_MouseDown);
                m_textBoxSecond.MouseMove += new MouseEventHandler(m_textBox_MouseMove);
                //量算时隐藏textbox的右键菜单
                m_textBoxSecond.ContextMenu = new ContextMenu();
                m_textBoxSecond.ContextMenu.Popup += new EventHandler(ContextMenu_Popup);

            }
            catch
            {
            }
        }

        /// <summary>
        /// 屏蔽量算时的textBox的右键菜单
        /// </summary>
        private void ContextMenu_Popup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards a mouse move over a text box to the map control so tracking keeps following the
        /// cursor.
        /// </summary>
        private void m_textBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // e.Location is relative to the text box; it is converted to screen coordinates
                // and then to map control client coordinates before the event is replayed, e.g. a
                // box at (100,50) in the map and a click at (3,4) in the box gives (103,54).
                System.Drawing.Point pointScreen = (sender as TextBox).PointToScreen(e.Location);
                System.Drawing.Point pointInMapCtrl = m_mapControl.PointToClient(pointScreen);
                MouseEventArgs eInMapCtrl = new MouseEventArgs(e.Button, e.Clicks, pointInMapCtrl.X, pointInMapCtrl.Y, e.Delta);
                m_mapControl.DoMouseMove(eInMapCtrl);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Forwards a mouse press over a text box to the map control, so a vertex can be added even
        /// when the click lands on a label.
        /// </summary>
        private void m_textBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //量算时隐藏textBox的右键菜单
                (sender as TextBox).ContextMenuStrip = new ContextMenuStrip();

                // Same coordinate translation as in m_textBox_MouseMove, from text box space to
                // map control client space.
                System.Drawing.Point pointScreen = (sender as TextBox).PointToScreen(e.Location);
                System.Drawing.Point pointInMapCtrl = m_mapControl.PointToClient(pointScreen);
                MouseEventArgs eInMapCtrl = new MouseEventArgs(e.Button, e.Clicks, pointInMapCtrl.X, pointInMapCtrl.Y, e.Delta);
                m_mapControl.DoMouseDown(eInMapCtrl);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Forwards the mouse release to the map control, then handles a right click the same way
        /// as MapControl_MouseClick does for clicks on the map itself.
        /// </summary>
        private void m_textBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                System.Drawing.Point pointScreen = (sender as TextBox).PointToScreen(e.Location);
                System.Drawing.Point pointInMapCtrl =m_mapControl.PointToClient(pointScreen);
                MouseEventArgs eInMapCtrl = new MouseEventArgs(e.Button, e.Clicks, pointInMapCtrl.X, pointInMapCtrl.Y, e.Delta);
                m_mapControl.DoMouseUp(eInMapCtrl);
                // Right click inside a pan or zoom interruption only restores the drawing action;
                // otherwise it ends the whole measurement and resets the map action.
                if (e.Button == MouseButtons.Right)
                {
                    if (m_inPan)
                    {
                        m_inPan = false;
                        ChangeMapAction();
                    }
                    else
                    {
                        EndMeasure(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// 输出量算结果
        /// </summary>
        private void OutputMeasure()
        {
            // Writes the final distance or area to the output window; angle results are written
            // earlier, vertex by vertex, in MeasureAngle, and volume has no output here.
            try
            {
                string result = string.Empty;
                switch (m_measureType)
                {
                    case MeasureType.Distance:
                        // A zero total means no segment was completed, so nothing is reported.
                        if (m_totalLength > 0)
                        {
                            result = string.Format(CoreResources.String_MeasureDistance_Result, m_totalLength);
                            result += CommonToolkit.UnitWrap.GetDistanceUnitName(this.DistanceUnit);
                        }
                        break;

                    case MeasureType.Area:
                        // Area is reported only after MapControl_Tracked has placed the area
                        // label, which adds an entry to m_textTags.
                        if (m_area > 0 && m_textTags != null && m_textTags.Count > 0)
                        {
                            result = string.Format(CoreResources.String_MeasureArea_Result, m_area, CommonToolkit.UnitWrap.GetAreaUnitName(this.AreaUnit));
                        }
                        break;
                    case MeasureType.Volumn:
                        break;
                    case MeasureType.Angle:
                        break;
                }
                // Output requires a non-empty text box, so a session ended before any live value
                // was shown writes nothing; this is why EndMeasure calls this method before the
                // boxes are cleared.
                if (result.Length > 0 && (m_textBoxSecond.Text.Length > 0 || m_textBoxFirst.Text.Length > 0))
                {
                    Application.ActiveApplication.Output.Output(result, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Tears down the current session; isChangeAction is true when the map action was already
        /// changed by the user (from ActionChanged), so the action is not overwritten.
        /// </summary>
        private void EndMeasure(bool isChangeAction)
        {
            try
            {
                // Must run before RemoveTextBoxsFromMapCtrl, because OutputMeasure checks the text
                // box contents that the next call empties.
                OutputMeasure();
                RemoveTextBoxsFromMapCtrl();
                // Restores tab stops on the form that was active when events were registered, or
                // on the current active form if none was stored.
                SetTabStopControl(m_measureForm ?? Application.ActiveForm as Form, true);
                RemoveLineAssistant();
                // Passing false unsubscribes the handlers only when m_measureNewMap is false; see
                // RegisterEvents.
                RegisterEvents(false);
                m_measureType = MeasureType.None;
                m_totalLength = 0.0;
                m_beforePointsCount = 0;
                // Resetting m_measureType to None first makes ChangeMapAction take its
                // non-measuring branch instead of restarting a drawing action.
                if (!isChangeAction)
                {
                    ChangeMapAction();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Boxes start hidden; the measure methods show them once there is a value to display, and
        /// the Contains checks avoid adding the same box twice across sessions.
        /// </summary>
        private void AddTextBoxsToMapControl()
        {
            try
            {
                m_textBoxFirst.Visible = false;
                if (!m_mapControl.Controls.Contains(m_textBoxFirst))
                {
                    m_mapControl.Controls.Add(m_textBoxFirst);
                }
                m_textBoxSecond.Visible = false;
                if (!m_mapControl.Controls.Contains(m_textBoxSecond))
                {
                    m_mapControl.Controls.Add(m_textBoxSecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Empties both boxes so a later OutputMeasure call finds no text, then detaches them from
        /// the map control.
        /// </summary>
        private void RemoveTextBoxsFromMapCtrl()
        {
            try
            {
                m_textBoxFirst.Text = string.Empty;
                m_textBoxSecond.Text = string.Empty;
                if (!m_measureNewMap||m_mapControl!=null)
                {
                    //将两个textbox 从之前绑定的MapControl 中移除掉
                    m_mapControl.Controls.Remove(m_textBoxFirst);
                    m_mapControl.Controls.Remove(m_textBoxSecond);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Subscribes or unsubscribes all session handlers; the form that is active at registration
        /// is stored in m_measureForm so the same form can be unsubscribed later.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            try
            {
                if (register)
                {
                    m_mapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);
                    m_mapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                    // The stored form receives FormClosing and KeyUp; KeyUp works for Escape
                    // because BeginMeasure sets KeyPreview on the active form.
                    m_measureForm = Application.ActiveForm as System.Windows.Forms.Form;
                    m_measureForm.FormClosing += new FormClosingEventHandler(formMap_FormClosing);
                    m_measureForm.KeyUp += new KeyEventHandler(formMap_KeyUp);
                    // MouseDown, not MouseClick, is hooked, so right button handling runs on
                    // press.
                    m_mapControl.MouseDown += new MouseEventHandler(MapControl_MouseClick);
                    m_mapControl.ActionChanged += new ActionChangedEventHandler(m_mapControl_ActionChanged);
                }
                else if (!m_measureNewMap)   //量算控件关掉后不取消绑定，因为成图量算时没有放到后还m_mapControl
                {
                    // Unsubscribing with freshly created delegates works because delegates compare
                    // equal when target and method match.
                    m_mapControl.Tracking -= new TrackingEventHandler(MapControl_Tracking);
                    m_mapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                    (m_measureForm ?? (Application.ActiveForm as System.Windows.Forms.Form)).FormClosing -= new FormClosingEventHandler(formMap_FormClosing);
                    (m_measureForm ?? (Application.ActiveForm as Form)).KeyUp -= new KeyEventHandler(formMap_KeyUp);
                    m_mapControl.MouseDown -= new MouseEventHandler(MapControl_MouseClick);
                    m_mapControl.ActionChanged -= new ActionChangedEventHandler(m_mapControl_ActionChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Decides whether an action change is a temporary pan or zoom, a return from it, or a real
        /// switch that ends measuring.
        /// </summary>
        private void m_mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Changes made while the middle button is held, or while leaving Pan, are ignored so
            // map navigation does not disturb the session.
            if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != Action.Pan)
            {
                // Entering a navigation action hides the live boxes and helper lines but keeps the
                // session; a later right click calls ChangeMapAction to resume drawing.
                if (e.NewAction == Action.Pan || e.NewAction == Action.ZoomIn || e.NewAction == Action.ZoomOut ||
                    e.NewAction == Action.ZoomFree2)
                {
                    m_inPan = true;
                    m_textBoxFirst.Visible = false;
                    m_textBoxSecond.Visible = false;
                    RemoveLineAssistant();
                }
                else if (m_inPan && e.NewAction == Action.Select2)
                {
                    // Coming back to Select2 from a navigation action just clears the pan flag.
                    m_inPan = false;
                }
                else if (!m_inSetmeasure)
                {
                    // Any other action change that was not made by ChangeMapAction itself
                    // (m_inSetmeasure false) ends the session without resetting the action the
                    // user picked.
                    m_inPan = false;
                    EndMeasure(true);
                }
            }
        }

        /// <summary>
        /// When the measuring form really closes, listeners are notified of an unfinished
        /// measurement, the session is ended, and m_measureNewMap is set back to true.
        /// </summary>
        private void formMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If another handler cancelled the close, the session is left untouched.
                if (!e.Cancel)
                {
                    //量算未完成，则关闭窗口时发送事件通知监听者
                    if (m_measureType != MeasureType.None)
                    {
                        OnMeasureCompleted(this, new MeasureEventArgs()
                        {
                            MeasureType = this.MeasureType,
                            DistanceUnit = this.DistanceUnit,
                            AreaUnit = this.AreaUnit,
                            VolumnUnit = this.VolumnUnit,
                            DegreeFormat = this.DegreeFormat
                        });

                        EndMeasure(false);
                    }
                    // With m_measureNewMap true, IndexOfTrackingObject returns -1,
                    // RegisterEvents(false) skips unsubscribing and ChangeMapAction skips its
                    // select-mode branch.
                    m_measureNewMap = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Handles map MouseDown: each press forces TrackMode.Track, and a right press either
        /// resumes drawing after navigation or ends the measurement.
        /// </summary>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Forcing Track mode on every press counters the Edit mode set by ChangeMapAction
                // when a session stops.
                m_mapControl.TrackMode = TrackMode.Track;
                if (e.Button == MouseButtons.Right)
                {
                    if (m_inPan)
                    {
                        m_inPan = false;
                        ChangeMapAction();
                    }
                    else
                    {
                        EndMeasure(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Escape raises the completed event with the current units and formats but no geometry,
        /// then ends the session; any other key is ignored.
        /// </summary>
        private void formMap_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //按下ESC键，结束测量
                if (e.KeyData == Keys.Escape)
                {
                    OnMeasureCompleted(this, new MeasureEventArgs()
                    {
                        MeasureType = this.MeasureType,
                        DistanceUnit = this.DistanceUnit,
                        AreaUnit = this.AreaUnit,
                        VolumnUnit = this.VolumnUnit,
                        DegreeFormat = this.DegreeFormat,
                    });

                    EndMeasure(false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Removes the helper object tagged g_TrakcingObjectName, if present, and redraws the
        /// tracking layer; the measured geometry and labels stay.
        /// </summary>
        private void RemoveLineAssistant()
        {
            try
            {
                int index = IndexOfTrackingObject();
                if (index >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                    m_mapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Linear search of the tracking layer by tag; returns the first match, or -1 when nothing
        /// matches, when m_measureNewMap is true, or on an exception.
        /// </summary>
        private int IndexOfTrackingObject()
        {
            int iReturn = -1;
            try
            {
                if (!m_measureNewMap)
                {
                    for (int index = 0; index < m_mapControl.Map.TrackingLayer.Count; index++)
                    {
                        // GetTag is called on each entry in order, so a layer with many objects
                        // costs one comparison per entry per tracking event.
                        if (m_mapControl.Map.TrackingLayer.GetTag(index).Equals(g_TrakcingObjectName))
                        {
                            iReturn = index;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return -1;
            }
            return iReturn;
        }

        /// <summary>
        /// Dispatches each tracking update (mouse move while drawing) to the handler for the
        /// current measure type; Volumn and None draw nothing.
        /// </summary>
        private void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            try
            {
                switch (m_measureType)
                {
                    case MeasureType.Distance:
                        MeasureDistance(e);
                        break;

                    case MeasureType.Angle:
                        MeasureAngle(e);
                        break;

                    case MeasureType.Area:
                        MeasureArea(e);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Runs when a drawing is finished: keeps the geometry on the tracking layer, adds final
        /// labels, fills the event arguments and raises the completed event, even when no geometry
        /// was produced.
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            FunctionID fID = FunctionID.None;
            try
            {
                MeasureEventArgs eventArgs = new MeasureEventArgs();
                eventArgs.MeasureType = this.MeasureType;
                eventArgs.Geometry = e.Geometry;

                eventArgs.DistanceUnit = this.DistanceUnit;
                eventArgs.AreaUnit = this.AreaUnit;
                eventArgs.VolumnUnit = this.VolumnUnit;
                eventArgs.DegreeFormat = this.DegreeFormat;

                // A null geometry skips all drawing and statistics, but listeners are still
                // notified with the unit settings.
                if (e.Geometry != null)
                {
                    if (e.Geometry.Style == null)
                    {
                        e.Geometry.Style = new GeoStyle();
                        e.Geometry.Style.LineWidth = 0.1;
                    }
                    //添加一个临时Region控制地图Hot区域
                    e.Geometry.Style.FillSymbolID = 1;
                    // The finished geometry is stored under m_mesureLineTag, which
                    // NeedClearMeasureMark and ClearMeasureMark look up later.
                    e.Geometry.Style.LineColor = Color.Blue;
                    m_mapControl.Map.TrackingLayer.Add(e.Geometry, m_mesureLineTag);
                    // fID records which measurement succeeded, and is also passed to the exception
                    // output if a later step throws.
                    if (m_measureType == MeasureType.Area)
                    {
                        fID = FunctionID.MapArea;

                        // The area label is placed at the region's inner point; AreaText also
                        // stores the converted value in m_area, which TotalResult then reports.
                        GeoRegion geoRegion = e.Geometry as GeoRegion;

                        string text1 = AreaText(geoRegion, e.Area);
                        TextPart textPart1 = new TextPart(text1, geoRegion.InnerPoint);
                        GeoText geoText1 = new GeoText(textPart1);
                        // The label height is converted from a font size to map units for the
                        // current map, so labels have a consistent size at the current scale.
                        double mapHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText1.TextStyle.IsSizeFixed);
                        geoText1.TextStyle.FontHeight = mapHeight;
                        if (m_textTags == null)
                        {
                            m_textTags = new List<string>();
                        }
                        // Adding the title tag makes m_textTags non-empty, which OutputMeasure
                        // requires before writing an area result, and lets RemoveMeasureTexts find
                        // the label.
                        m_textTags.Add(m_textTagTitle);
                        m_mapControl.Map.TrackingLayer.Add(geoText1, m_textTagTitle);

                        eventArgs.TotalResult = m_area.ToString();
                    }
                    else if (m_measureType == MeasureType.Angle)
                    {
                        fID = FunctionID.MapAngle;
                        GeoLine geoLine = e.Geometry as GeoLine;
                        Point2Ds points = geoLine[0];
                        // A polyline with fewer than 3 points forms no angle, so any marks drawn
                        // during tracking are cleared.
                        if (points.Count < 3)
                        {
                            ClearMeasureMark();
                        }
                    }
                    else if (m_measureType == MeasureType.Distance)
                    {
                        fID = FunctionID.MapDistance;

                        string unitString = CommonToolkit.UnitWrap.GetDistanceUnitName(this.DistanceUnit);
                        GeoLine geoLine = e.Geometry as GeoLine;
                        Point2Ds points = geoLine[0];
                        // param 0 labels every segment, including the last one, which
                        // MeasureDistance skipped while it was still following the cursor.
                        DrawDistanceText(points, unitString, 0);

                        // With more than one label the total is taken from e.Length converted to
                        // the selected unit, replacing the running sum built up by
                        // DrawDistanceText.
                        if (m_textTags.Count > 1)
                        {
                            m_totalLength = CommonToolkit.UnitWrap.ConvertDistance(m_mapControl.Map.PrjCoordSys, this.DistanceUnit, e.Length);
                        }
                        eventArgs.TotalResult = m_totalLength.ToString();
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(fID);
                }
                OnMeasureCompleted(this, eventArgs);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,fID);
                return;
            }
        }

        /// <summary>
        /// Adds one label per finished segment at its midpoint and adds each new segment length to
        /// m_totalLength; param is the number of trailing points to skip (1 while tracking, 0 when
        /// finished).
        /// </summary>
        private void DrawDistanceText(Point2Ds points, string unitString, int param)
        {
            try
            {
                if (m_textTags == null)
                {
                    m_textTags = new List<string>();
                }
                // If the unit changed since the last call, all labels are removed so they are
                // redrawn in the new unit and the loop does not skip them.
                if (m_beforeUnit != string.Empty && m_beforeUnit != unitString)
                {
                    RemoveMeasureTexts();
                }
                // Segment i joins points[i-1] and points[i]; e.g. 4 points with param 1 labels
                // segments 1 and 2, leaving the segment under the cursor unlabeled.
                for (int index = 1; index < points.Count - param; index++)
                {
                    // Tags DistanceText1, DistanceText2 and so on ensure each segment is labeled
                    // and added to the total only once, however many tracking events fire.
                    string tagName = m_textTagTitle + index.ToString();
                    if (!m_textTags.Contains(tagName))
                    {
                        m_textTags.Add(tagName);
                        double distanceResult = 0;
                        Point2D point1 = points[index - 1];
                        Point2D point2 = points[index];
                        Point2D point = new Point2D((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
                        Unit unit = CommonToolkit.UnitWrap.GetDistanceUnitType(unitString);
                        // For longitude/latitude maps the geodesic distance on the map's spheroid
                        // is used; for other systems the planar distance, e.g. (0,0) to (3,4)
                        // gives 5 map units before unit conversion.
                        if (m_mapControl.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                        {
                            GeoSpheroid geoSpheroid = m_mapControl.Map.PrjCoordSys.GeoCoordSys.GeoDatum.GeoSpheroid;
                            Point2Ds tempPoints = new Point2Ds();
                            tempPoints.Add(point1);
                            tempPoints.Add(point2);
                            distanceResult = Geometrist.ComputeGeodesicDistance(tempPoints, geoSpheroid.Axis, geoSpheroid.Flatten);
                            distanceResult = CommonToolkit.UnitWrap.ConvertDistance(m_mapControl.Map.PrjCoordSys, unit, distanceResult);
                        }
                        else
                        {
                            double dX = point2.X - point1.X;
                            double dY = point2.Y - point1.Y;
                            distanceResult = Math.Sqrt(dX * dX + dY * dY);
                            distanceResult = CommonToolkit.UnitWrap.ConvertDistance(m_mapControl.Map.PrjCoordSys, unit, distanceResult);
                        }
                        // m_totalLength is a running sum of labeled segments; EndMeasure resets it
                        // to 0.
                        m_totalLength += distanceResult;
                        // Segment labels use four decimals, e.g. 12.34567 becomes 12.3457 followed
                        // by the unit name.
                        string resultText = string.Format("{0:f4}", distanceResult) + unitString;
                        TextPart textPart = new TextPart(resultText, point);
                        GeoText geoText = new GeoText(textPart);
                        double mapHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText.TextStyle.IsSizeFixed);
                        geoText.TextStyle.FontHeight = mapHeight;
                        m_mapControl.Map.TrackingLayer.Add(geoText, tagName);
                    }
                }
                // Remembers the unit so the next call can detect a change.
                m_beforeUnit = unitString;
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Removes every label whose tag is listed in m_textTags from the tracking layer, then
        /// empties the list; missing tags are skipped.
        /// </summary>
        private void RemoveMeasureTexts()
        {
            try
            {
                if (m_textTags != null)
                {
                    foreach (string strTag in m_textTags)
                    {
                        int index = m_mapControl.Map.TrackingLayer.IndexOf(strTag);
                        if (index > -1)
                        {
                            m_mapControl.Map.TrackingLayer.Remove(index);
                        }
                    }
                    m_textTags.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Live feedback for distance: labels finished segments, draws a dimension-style helper (a
        /// line parallel to the current segment plus two end ticks), and updates both text boxes.
        /// </summary>
        private void MeasureDistance(TrackingEventArgs e)
        {
            try
            {
                // No feedback is drawn until the current segment has a positive length.
                if (e.CurrentLength > 0.0)
                {
                    string UnitString = CommonToolkit.UnitWrap.GetDistanceUnitName(this.DistanceUnit);
                    GeoLine geoLine = e.Geometry as GeoLine;
                    Point2Ds points = geoLine[0];
                    // param 1 keeps the segment still following the cursor unlabeled.
                    DrawDistanceText(points, UnitString, 1);
                    Point2Ds tempPoints = new Point2Ds();

                    // The last two points form the segment currently being drawn.
                    tempPoints.Add(points[points.Count - 2]);
                    tempPoints.Add(points[points.Count - 1]);
                    GeoLine aGeoLine = new GeoLine(tempPoints);
                    // The map distance between pixel rows 0 and 50 gives the parallel offset in
                    // map units, so the helper stays 50 pixels from the segment at any scale.
                    Point2D point2DA = m_mapControl.Map.PixelToMap(new Point(0, 0));
                    Point2D point2DB = m_mapControl.Map.PixelToMap(new Point(0, g_AssistantLineInterval));
                    GeoLine AssistantLineV = Geometrist.ComputeParallel(aGeoLine, point2DB.Y - point2DA.Y);
                    //设置trackingLayer上要显示的几何体的样式
                    GeoStyle geostyle = new GeoStyle();
                    geostyle.LineSymbolID = g_LineSymbolID;
                    geostyle.LineWidth = g_LineWidth;
                    geostyle.LineColor = g_LineColor;
                    AssistantLineV.Style = new GeoStyle();
                    AssistantLineV.Style = geostyle;
                    //左边的竖辅助线
                    tempPoints.Clear();
                    // Each tick joins an end of the parallel line to the matching end of the
                    // measured segment.
                    tempPoints.Add(AssistantLineV[0][0]);
                    tempPoints.Add(aGeoLine[0][0]);
                    GeoLine AssistantLineL = new GeoLine(tempPoints);
                    AssistantLineL.Style = geostyle;
                    //右边的竖辅助线
                    tempPoints.Clear();
                    tempPoints.Add(AssistantLineV[0][1]);
                    tempPoints.Add(aGeoLine[0][1]);
                    GeoLine AssistantLineR = new GeoLine(tempPoints);
                    AssistantLineR.Style = geostyle;
                    GeoCompound geoCompound = new GeoCompound();
                    geoCompound.AddPart(AssistantLineL);
                    geoCompound.AddPart(AssistantLineR);
                    geoCompound.AddPart(AssistantLineV);
                    int iMeasureIndex = IndexOfTrackingObject();
                    // The helper is rotated by the negative map angle about the map center before
                    // being placed on the tracking layer; the angle compound in MeasureAngle is
                    // treated the same way.
                    geoCompound.Rotate(m_mapControl.Map.Center, -m_mapControl.Map.Angle);
                    if (iMeasureIndex >= 0)
                    {
                        m_mapControl.Map.TrackingLayer.Remove(iMeasureIndex);
                        m_mapControl.Map.TrackingLayer.Add(geoCompound, g_TrakcingObjectName);
                    }
                    else
                    {
                        m_mapControl.Map.TrackingLayer.Add(geoCompound, g_TrakcingObjectName);
                    }
                    m_mapControl.Map.RefreshTrackingLayer();
                    //用两个变量储存显示框的最佳位置和原始位置，当显示框位置与最佳位置相差太大时，将文本框位置设置为原始位置
                    tempPoints.Clear();
                    tempPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Bottom));
                    tempPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Top));
                    tempPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Top));
                    tempPoints.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Bottom));
                    GeoRegion geoRegion = new GeoRegion(tempPoints);
                    // Clipping the parallel line to the visible bounds ensures the first text box
                    // is anchored at a point of the helper that is on screen; if nothing remains
                    // visible, the box keeps its old position.
                    GeoLine geoLineAssistant = Geometrist.Clip(AssistantLineV, geoRegion) as GeoLine;
                    if (geoLineAssistant != null)
                    {
                        Point tempPoint = m_mapControl.Map.MapToPixel(geoLineAssistant.InnerPoint);
                        m_textBoxFirst.Location = tempPoint;
                    }
                    Unit unit = CommonToolkit.UnitWrap.GetDistanceUnitType(UnitString);
                    // The unit is looked up from its display name and passed on so both boxes use
                    // the same unit.
                    SetDistantTextBox(e, unit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Fills the first box with the current segment length and the second with the total
        /// length, both converted to the given unit, and positions the second box near the cursor.
        /// </summary>
        private void SetDistantTextBox(TrackingEventArgs e, Unit unit)
        {
            try
            {
                string UnitString = CommonToolkit.UnitWrap.GetDistanceUnitName(unit);
                // TotalLength and CurrentLength come from the tracking event in map units and are
                // converted here rather than taken from m_totalLength.
                double fTotalLength = CommonToolkit.UnitWrap.ConvertDistance(m_mapControl.Map.PrjCoordSys, unit, e.TotalLength);
                double fCurrentLength = CommonToolkit.UnitWrap.ConvertDistance(m_mapControl.Map.PrjCoordSys, unit, e.CurrentLength);

                //更新控制类TextBoxWin窗体
                m_textBoxFirst.Text = string.Format(CoreResources.String_Map_MeasureCurrentDistance, fCurrentLength, UnitString);
                // Width is estimated at 8 pixels per character plus 4, e.g. 20 characters gives
                // 164 pixels.
                m_textBoxFirst.Width = m_textBoxFirst.Text.Length * 8 + 4;
                m_textBoxFirst.Show();
                // Focus and SelectAll on the read-only box keep keyboard input inside it while
                // drawing.
                m_textBoxFirst.Focus();
                m_textBoxFirst.SelectAll();

                //MapControl上的测量数值框要显示的实时坐标(为鼠标所在位置)
                //计算测量数值框位置，且文本框偏移鼠标一定值
                System.Drawing.Point p = m_mapControl.PointToClient(Cursor.Position);

                // Starts at the cursor offset by 20 pixels right and down, e.g. a cursor at
                // (300,200) gives (320,220).
                Point pointScreen = new Point(p.X, p.Y);
                pointScreen.X += g_TextBoxOffsetX;
                pointScreen.Y += g_TextBoxOffsetY;

                //判断位置，是否超过地图界面
                if (pointScreen.X + m_textBoxFirst.Width > this.m_mapControl.Width)//鼠标的右端超出地图的右端
                {//文本框更靠近鼠标
                    // If the box would extend past the right edge, it is moved left by its own
                    // width so it stays inside the map.
                    pointScreen.X = pointScreen.X - m_textBoxFirst.Width;
                }

                if (pointScreen.Y + m_textBoxFirst.Height > this.m_mapControl.Height)//鼠标的下端超出地图的下端
                {//文本框更靠近鼠标
                    // If it would extend past the bottom, it is moved above the cursor by its
                    // height plus the vertical offset.
                    pointScreen.Y = pointScreen.Y - m_textBoxFirst.Height - g_TextBoxOffsetY;
                }

                // If the second box would sit within one box height of the first box vertically,
                // it is moved up two heights to avoid overlap.
                if (Math.Abs(pointScreen.Y - m_textBoxFirst.Bounds.Y) < m_textBoxFirst.Height)
                {
                    pointScreen.Y = (pointScreen.Y - (m_textBoxFirst.Height * 2));
                }

                m_textBoxSecond.Location = pointScreen;
                m_textBoxSecond.Text = string.Format(CoreResources.String_Map_MeasureTotalDistance, fTotalLength, UnitString);
                m_textBoxSecond.Width = m_textBoxSecond.Text.Length * 8 + 4;
                m_textBoxSecond.Show();
                m_textBoxSecond.BringToFront();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Returns the direction from startPoint to endPoint in degrees counter-clockwise from the
        /// positive X axis, in the range 0 to 360.
        /// </summary>
        private double CalculateAngle(Point2D startPoint, Point2D endPoint)
        {
            double angle = 0.0;
            try
            {
                Point2Ds points = new Point2Ds();
                points.Add(startPoint);
                points.Add(endPoint);
                GeoLine hypotenuseLine = new GeoLine(points);
                points.Clear();
                points.Add(endPoint);
                // This point lies on the positive X axis at the same distance from startPoint as
                // endPoint, so both lie on one circle around startPoint.
                points.Add(new Point2D(startPoint.X + hypotenuseLine.Length, startPoint.Y));
                GeoLine rbsideLine = new GeoLine(points);
                // The chord c between two points on a circle of radius r subtends 2·asin(c/2/r);
                // e.g. endPoint (0,1) from (0,0): r 1, chord √2, asin(0.7071) is 45°, doubled to
                // 90°.
                angle = Math.Asin(rbsideLine.Length / 2 / hypotenuseLine.Length) * 2; //弧度
                angle = angle * 180 / Math.PI; //换算成度
                // The chord formula only yields 0 to 180, so points below the start are mirrored,
                // e.g. (0,-1) gives 360-90 = 270.
                if (startPoint.Y > endPoint.Y)
                {
                    angle = 360 - angle;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return 0.0;
            }
            return angle;
        }

        /// <summary>
        /// Builds the line style for the angle helper; returns null only if creating or setting the
        /// style throws.
        /// </summary>
        private GeoStyle GetDefaultLineStyle()
        {
            GeoStyle geoStyle = null;
            try
            {
                geoStyle = new GeoStyle();
                geoStyle.LineColor = g_LineColor;
                geoStyle.LineSymbolID = g_LineSymbolID;
                geoStyle.LineWidth = g_LineWidth;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoStyle;
        }

        /// <summary>
        /// Keeps one helper object under g_TrakcingObjectName by removing the previous one before
        /// adding the new geometry; refreshing is optional so callers can batch redraws.
        /// </summary>
        private void UpdateTrackingObject(Geometry geometry, bool refreshTrackingLayer)
        {
            try
            {
                int index = IndexOfTrackingObject();
                if (index >= 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                    m_mapControl.Map.TrackingLayer.Add(geometry, g_TrakcingObjectName);
                }
                else
                {
                    m_mapControl.Map.TrackingLayer.Add(geometry, g_TrakcingObjectName);
                }
                if (refreshTrackingLayer)
                {
                    m_mapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Places a text box, sets its text and sizes it to the measured string; the second box is
        /// moved up two heights when it would sit within one height of the first.
        /// </summary>
        private void MoveTextBox(TextBox textBox, string text, System.Drawing.Point location)
        {
            try
            {
                if (textBox == m_textBoxSecond)
                {
                    if (Math.Abs(location.Y - m_textBoxFirst.Bounds.Y) < m_textBoxFirst.Height)
                    {
                        location.Y = (location.Y - (m_textBoxFirst.Height * 2));
                    }
                }
                textBox.Location = location;
                textBox.Text = text;
                // The graphics object is created from the box so the text is measured with its own
                // font; it is disposed right after measuring.
                Graphics graphics = textBox.CreateGraphics();
                SizeF sizeF = graphics.MeasureString(text, textBox.Font);
                textBox.Size = new Size((int)sizeF.Width, (int)sizeF.Height);
                graphics.Dispose();
                textBox.Show();

                // Only the first box takes focus, so keyboard input during angle measuring goes to
                // a single control.
                if (textBox == m_textBoxFirst)
                {
                    textBox.Focus();
                    textBox.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Live feedback for angle measuring: draws a north axis and azimuth arc at the current
        /// vertex, an angle arc between the last two segments, vertex labels, and updates both text
        /// boxes.
        /// </summary>
        private void MeasureAngle(TrackingEventArgs e)
        {
            try
            {
                string UnitString = CommonToolkit.UnitWrap.GetDegreeFormatName(this.DegreeFormat);
                GeoLine geoLine = e.Geometry as GeoLine;
                Point2Ds points = geoLine[0];
                // The vertex being measured is the second-to-last point; the last point follows
                // the cursor.
                Point2D aPoint = points[points.Count - 2];
                Point innerPoint = m_mapControl.Map.MapToPixel(aPoint);
                Point northPoint = innerPoint;
                // The north axis runs 200 pixels straight up the screen from the vertex, since
                // pixel Y grows downward.
                northPoint.Y -= 200;
                Point2D aPoint2D = m_mapControl.Map.PixelToMap(northPoint);
                Point2Ds points1 = new Point2Ds();
                points1.Add(aPoint);
                points1.Add(aPoint2D);
                GeoLine northAxis = new GeoLine(points1); //正北坐标轴
                northAxis.Style = GetDefaultLineStyle();

                Point pixelPoint1 = innerPoint;
                pixelPoint1.Y -= 50;
                Point2D point1 = m_mapControl.Map.PixelToMap(pixelPoint1);
                // The azimuth arc radius is the map length of 50 pixels, converted through the
                // map's Y axis.
                double fRadius1 = Math.Abs(point1.Y - aPoint.Y);
                // The radius is capped at the current segment length so the arc never reaches past
                // the cursor.
                if (fRadius1 > e.CurrentLength)
                {
                    fRadius1 = e.CurrentLength;
                }
                GeoCompound compound = new GeoCompound();
                compound.AddPart(northAxis);
                GeoArc arcAzimuth = null;
                // Converts an azimuth (clockwise from north) to an arc start angle
                // counter-clockwise from east; e.g. azimuth 30 gives start 60 and sweep 30,
                // covering from the segment direction up to north.
                double startAngle = 90 - e.CurrentAzimuth; //当前方位角
                if (e.CurrentAzimuth > 90 && fRadius1 != 0) //当方位角大于90的时候跟<=90严格区分,以免影响fAngle=360时绘制的新弧
                {
                    // For azimuths above 90 the start is shifted by 360 so the sweep stays
                    // positive; e.g. azimuth 120 gives start 330 and sweep 120, passing through
                    // east to north.
                    startAngle = 450 - e.CurrentAzimuth; //当前方位角
                    arcAzimuth = new GeoArc(aPoint, fRadius1, startAngle, 450 - startAngle);
                    arcAzimuth.Style = GetDefaultLineStyle();
                    compound.AddPart(arcAzimuth);
                }
                else if (e.CurrentAzimuth != 0 && fRadius1 > 0)// fAzimuth==0 fRadius==0时点坐标轴所在的点会报错(line内部points为空时执行innerpoint属性引发的异常)
                {
                    arcAzimuth = new GeoArc(aPoint, fRadius1, startAngle, 90 - startAngle);
                    arcAzimuth.Style = GetDefaultLineStyle();
                    compound.AddPart(arcAzimuth);
                }
                GeoArc arcAngle = null;
                // A point count above the number already reported means a new vertex was just
                // added, so the previous event's values are written to the output window.
                if (points.Count > m_beforePointsCount)
                {
                    // With exactly 3 points the first segment is fixed, so only its azimuth is
                    // reported.
                    if (points.Count == 3)
                    {
                        string firstAngleResult = string.Format(
                                CoreResources.String_MeasureAngle_Result2,
                                CommonToolkit.UnitWrap.FormatDegree(this.DegreeFormat, m_beforeAzimuth));
                        Application.ActiveApplication.Output.Output(firstAngleResult, InfoType.Information);
                    }
                    else if (points.Count > 3 && m_angles != null)
                    {
                        // From the fourth point on, the last finished azimuth is reported together
                        // with the last stored vertex angle.
                        DegreeFormat degreeFormatType = CommonToolkit.UnitWrap.GetDegreeFormatType(UnitString);
                        double last = m_angles[m_angles.Count - 1];
                        string showText = string.Format(
                                CoreResources.String_MeasureAngle_Result,
                                CommonToolkit.UnitWrap.FormatDegree(degreeFormatType, m_beforeAzimuth),
                                CommonToolkit.UnitWrap.FormatDegree(degreeFormatType, last));
                        Application.ActiveApplication.Output.Output(showText, InfoType.Information);
                    }
                    // The counter grows by one per tracking event, so one report is written for
                    // each added vertex.
                    m_beforePointsCount = m_beforePointsCount + 1;
                }
                // Stored so the next event can report the azimuth as it was before a new vertex
                // was added.
                m_beforeAzimuth = e.CurrentAzimuth;
                //添加角度弧线
                if (points.Count >= 3)
                {
                    if (m_angles == null)
                    {
                        m_angles = new List<double>();
                    }
                    // m_angles is padded with zeros until it has a slot for the current vertex,
                    // index points.Count-3; e.g. 5 points need indices 0 to 2.
                    while (m_angles.Count <= points.Count - 3)
                    {
                        m_angles.Add(0.0);
                    }
                    // The slot of the current vertex gets the previous event's angle; once a new
                    // vertex is added, the slot keeps its final value and DrawAngleText labels it.
                    m_angles[points.Count - 3] = m_beforeAngle;
                    m_beforeAngle = e.CurrentAngle;
                    DrawAngleText(points, UnitString);
                    double startAngle1 = CalculateAngle(points[points.Count - 2], points[points.Count - 3]);
                    // sweepAngle is the direction from the vertex to the cursor, used as the start
                    // of the angle arc, which then spans e.CurrentAngle degrees.
                    double sweepAngle = CalculateAngle(points[points.Count - 2], points[points.Count - 1]);
                    //添加一段角度弧线
                    if (e.CurrentAngle != 0 && fRadius1 > 0) // fAngle==0 fRadius==0时点坐标轴所在的点会报错(line内部points为空时执行innerpoint属性引发的异常)
                    {
                        // The angle arc uses twice the azimuth radius so it is drawn outside the
                        // azimuth arc.
                        arcAngle = new GeoArc(points[points.Count - 2], fRadius1 * 2, sweepAngle, e.CurrentAngle);
                        arcAngle.Style = GetDefaultLineStyle();
                        compound.AddPart(arcAngle);
                    }
                }
                // The whole compound is rotated by the negative map angle about the map center,
                // then replaces the previous helper on the tracking layer.
                compound.Rotate(m_mapControl.Map.Center, -m_mapControl.Map.Angle);
                UpdateTrackingObject(compound, true);

                //获得第一个文本框显示位置
                //显示信息，最后一段方向角和总方向角
                Point innerPixel = m_mapControl.Map.MapToPixel(northAxis.InnerPoint);
                // The first box sits at the azimuth arc's inner point when an arc exists,
                // otherwise at the north axis inner point.
                if (arcAzimuth != null)
                {
                    innerPixel = m_mapControl.Map.MapToPixel(arcAzimuth.InnerPoint);
                }
                SetAngleTextBox(e, points, arcAngle, innerPixel, UnitString);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Shows the azimuth in the first box at the given pixel and, once an angle exists, the
        /// vertex angle in the second box near the angle arc or the previous segment.
        /// </summary>
        private void SetAngleTextBox(TrackingEventArgs e, Point2Ds points, GeoArc geoArcAngle, Point geoArcAzimuthInnerPixel, string unitString)
        {
            try
            {
                DegreeFormat degreeFormat = CommonToolkit.UnitWrap.GetDegreeFormatType(unitString);
                MoveTextBox(m_textBoxFirst, string.Format(CoreResources.String_Map_MeasureAngle, CommonToolkit.UnitWrap.FormatDegree(degreeFormat, e.CurrentAzimuth)), geoArcAzimuthInnerPixel);

                if (points.Count >= 3)
                {
                    Point2Ds tempPoints = new Point2Ds();
                    // Without an angle arc the second box is anchored at the inner point of the
                    // previous segment, from the vertex back to the point before it.
                    tempPoints.Add(points[points.Count - 2]);
                    tempPoints.Add(points[points.Count - 3]);
                    GeoLine tempGeoLine = new GeoLine(tempPoints);
                    Point outterPixel = m_mapControl.Map.MapToPixel(tempGeoLine.InnerPoint);
                    if (geoArcAngle != null)
                    {
                        outterPixel = m_mapControl.Map.MapToPixel(geoArcAngle.InnerPoint);
                    }
                    outterPixel.X = outterPixel.X;
                    // Shifted down by half the second box height.
                    outterPixel.Y = outterPixel.Y + m_textBoxSecond.Height / 2;

                    // If the anchor is up to 1.5 box heights above the first box, it is moved up
                    // one height; if up to 1.5 heights below, moved down one height, so the two
                    // boxes do not overlap.
                    if (m_textBoxFirst.Location.Y - outterPixel.Y >= 0 && m_textBoxFirst.Location.Y - outterPixel.Y <= 3 * m_textBoxFirst.Size.Height / 2)
                    {
                        outterPixel.Y = outterPixel.Y - m_textBoxFirst.Size.Height;
                    }
                    if (outterPixel.Y - m_textBoxFirst.Location.Y >= 0 && outterPixel.Y - m_textBoxFirst.Location.Y <= 3 * m_textBoxFirst.Size.Height / 2)
                    {
                        outterPixel.Y = outterPixel.Y + m_textBoxFirst.Size.Height;
                    }
                    string angleText = string.Format(CoreResources.String_Map_MeasureAngle2, CommonToolkit.UnitWrap.FormatDegree(degreeFormat, e.CurrentAngle));
                    MoveTextBox(m_textBoxSecond, angleText, outterPixel);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Labels each finished vertex angle once, at the vertex it belongs to, using the same tag
        /// list and unit-change rule as DrawDistanceText.
        /// </summary>
        private void DrawAngleText(Point2Ds points, string unitString)
        {
            try
            {
                if (m_textTags == null)
                {
                    m_textTags = new List<string>();
                }
                if (m_beforeUnit != string.Empty && m_beforeUnit != unitString)
                {
                    RemoveMeasureTexts();
                }
                DegreeFormat degreeFormat = CommonToolkit.UnitWrap.GetDegreeFormatType(unitString);
                // The last entry of m_angles belongs to the vertex still being adjusted, so it is
                // not labeled yet; e.g. 3 stored angles label indices 0 and 1.
                for (int index = 0; index < m_angles.Count - 1; index++)
                {
                    string tagName = m_textTagTitle + index.ToString();
                    if (!m_textTags.Contains(tagName))
                    {
                        m_textTags.Add(tagName);
                        string tempUnit = CommonToolkit.UnitWrap.FormatDegree(degreeFormat, m_angles[index]);
                        // Angle index i belongs to vertex points[i+1], the joint between segments
                        // i and i+1.
                        Point2D point = points[index + 1];
                        TextPart textPart = new TextPart(tempUnit, point);
                        GeoText geoText = new GeoText(textPart);
                        double mapHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText.TextStyle.IsSizeFixed);
                        geoText.TextStyle.FontHeight = mapHeight;
                        m_mapControl.Map.TrackingLayer.Add(geoText, tagName);
                    }
                }
                m_beforeUnit = unitString;
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Live feedback for area: once the region has at least three vertices, the first box shows
        /// the converted total area at the region's inner point.
        /// </summary>
        private void MeasureArea(TrackingEventArgs e)
        {
            try
            {
                GeoRegion geoRegion = e.Geometry as GeoRegion;
                // The points are copied before the first point is appended to close the ring, so
                // the tracked geometry is not changed.
                Point2Ds points = new Point2Ds(geoRegion[0]);
                if (points.Count > 2)
                {
                    points.Add(points[0]);
                    GeoRegion tempRegion = new GeoRegion(points);
                    Point innerPixel = m_mapControl.Map.MapToPixel(tempRegion.InnerPoint);
                    m_textBoxFirst.Text = AreaText(geoRegion, e.TotalArea);
                    // Width is estimated at 8 pixels per character, e.g. 15 characters gives 120
                    // pixels.
                    m_textBoxFirst.Width = m_textBoxFirst.Text.Length * 8;
                    m_textBoxFirst.Location = innerPixel;
                    m_textBoxFirst.Show();
                    m_textBoxFirst.BringToFront();
                    m_textBoxFirst.Focus();
                    m_textBoxFirst.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Converts the area from map units to the selected area unit, stores it in m_area for
        /// OutputMeasure and MapControl_Tracked, and returns the formatted text.
        /// </summary>
        private string AreaText(GeoRegion geoRegion, double totalArea)
        {
            m_area = CommonToolkit.UnitWrap.ConvertArea(m_mapControl.Map.PrjCoordSys, this.AreaUnit, totalArea);
            return string.Format(CoreResources.String_MeasureArea_Result, m_area, CommonToolkit.UnitWrap.GetAreaUnitName(this.AreaUnit));
        }

        /// <summary>
        /// Sets the map action for the current measure type, or returns the map to selection when
        /// no measure is active.
        /// </summary>
        private void ChangeMapAction()
        {
            // While this flag is true, m_mapControl_ActionChanged does not treat the action
            // changes made here as the user leaving the measurement.
            m_inSetmeasure = true;
            try
            {
                if (m_mapControl != null)
                {
                    m_mapControl.TrackMode = TrackMode.Track;
                    // Distance and angle are drawn as polylines and area as a polygon; Volumn gets
                    // no drawing action.
                    if (m_measureType != MeasureType.None)
                    {
                        if (m_measureType == MeasureType.Distance || m_measureType == MeasureType.Angle)
                        {
                            m_mapControl.Action = Action.CreatePolyline;
                        }
                        else if (m_measureType == MeasureType.Area)
                        {
                            m_mapControl.Action = Action.CreatePolygon;
                        }
                    }
                    else if (!m_measureNewMap)
                    {
                        // 地图量算测量时，点击框选工具后，clear不掉
                        m_mapControl.Action = Action.SelectTrackingObjects;
                        // Reached from EndMeasure after m_measureType is set to None: the map goes
                        // back to Select2 in Edit track mode, and the helper object is removed.
                        m_mapControl.Action = Action.Select2;
                        m_mapControl.TrackMode = TrackMode.Edit;
                        m_mapControl.Map.TrackingLayer.Remove(IndexOfTrackingObject());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
            // Only reset after a successful switch; an exception returns before this line.
            m_inSetmeasure = false;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Starts a measurement of the given type on the active map form, first ending any running
        /// session.
        /// </summary>
        public override void BeginMeasure(MeasureType measureType)
        {
            base.BeginMeasure(measureType);           
            try
            {
                // Ending first resets state and unsubscribes handlers from any earlier session, so
                // handlers are not registered twice.
                EndMeasure(false);
                // Clearing this flag re-enables unsubscribing, helper lookups and the select-mode
                // branch of ChangeMapAction.
                m_measureNewMap = false;
                // The active form is expected to be a map form; otherwise the cast yields null and
                // the resulting exception is caught below.
                m_mapControl = (Application.ActiveForm as IFormMap).MapControl;
                m_measureType = measureType;

                // Marks from an earlier measurement are removed before drawing starts.
                ClearMeasureMark();
                // The action is set before handlers are registered, so this change does not reach
                // m_mapControl_ActionChanged.
                ChangeMapAction();
                // Handlers are only registered for a real measure type; None leaves the map
                // without measuring handlers.
                RegisterEvents(!(m_measureType == MeasureType.None));
                AddTextBoxsToMapControl();
                // Tab stops are disabled on every other control of the form so focus stays on the
                // map and the text boxes; KeyPreview lets the form receive Escape first.
                SetTabStopControl(Application.ActiveForm as Form, false);
                (Application.ActiveForm as Form).KeyPreview = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true when a finished measurement geometry is on the tracking layer, and false
        /// when there is no map control or the lookup throws.
        /// </summary>
        public override bool NeedClearMeasureMark()
        {
            bool needClear = false;
            try
            {
                if (m_mapControl!=null)
                {
                    // m_mesureLineTag is the tag MapControl_Tracked gives the finished geometry.
                    int iIndex = m_mapControl.Map.TrackingLayer.IndexOf(m_mesureLineTag);
                    needClear = iIndex > -1;
                }
            }
            catch
            {
            }
            return needClear;
        }

        /// <summary>
        /// Removes the labels, the stored angles and the first finished measurement geometry,
        /// reports the result to usage tracking and redraws the tracking layer.
        /// </summary>
        public override void ClearMeasureMark()
        {
            base.ClearMeasureMark();
            RemoveMeasureTexts();
            if (m_angles != null)
            {
                m_angles.Clear();
            }
            //量算完成后点框选和点清除功能 图不变灰
            try
            {
                // Only the first object with the measurement tag is removed per call.
                int index = m_mapControl.Map.TrackingLayer.IndexOf(m_mesureLineTag);
                if (index >= 0)
                {
                    // The Boolean from Remove decides whether success or failure is reported.
                    bool isRemove = m_mapControl.Map.TrackingLayer.Remove(index);
                    if (isRemove)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapMeasureClear);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MapMeasureClear);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMeasureClear);
            }
            // Runs outside the try block, so a missing map control throws to the caller here.
            m_mapControl.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// Same start sequence as the public BeginMeasure, without calling the base implementation;
        /// the map control is read from the active map form.
        /// </summary>
        internal void BeginMeasure(MapControl mapControl, MeasureType measureType)
        {
            try
            {
                EndMeasure(false);
                m_measureNewMap = false;
                // m_mapControl is taken from the active IFormMap.
                m_mapControl = (Application.ActiveForm as IFormMap).MapControl;
                m_measureType = measureType;

                ClearMeasureMark();
                ChangeMapAction();
                RegisterEvents(!(m_measureType == MeasureType.None));
                AddTextBoxsToMapControl();
                SetTabStopControl(Application.ActiveForm as Form, false);
                (Application.ActiveForm as Form).KeyPreview = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        /// <summary>
        /// Sets TabStop recursively on every control under parentControl except map controls and
        /// the two measurement boxes.
        /// </summary>
        internal void SetTabStopControl(Control parentControl, bool enable)
        {
            try
            {
                foreach (Control control in parentControl.Controls)
                {
                    // Map controls and the boxes keep their own TabStop value so they can still
                    // receive focus.
                    if (!(control is MapControl) && !(control == m_textBoxFirst) && !(control == m_textBoxSecond))
                    {
                        control.TabStop = enable;
                    }
                    // Recurses into containers so nested controls at any depth are updated.
                    if (control.Controls.Count > 0)
                    {
                        SetTabStopControl(control, enable);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        #endregion 内部方法
    }
}
