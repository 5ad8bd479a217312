/*
 * Runs interactive distance, terrain-distance, horizontal-distance, area, terrain-area and
 * altitude measurement on a 3D scene control. BeginMeasure sets the control's action and
 * subscribes to its Tracking, Tracked, MouseUp, KeyUp and ActionChanged events and to its parent
 * form's FormClosing event. While the mouse moves, Tracking refreshes one shared GeoText3D label
 * and a hidden textbox with the live value. MouseUp records clicked points and adds per-segment
 * labels; Tracked draws the finished geometry, a marker on each vertex and a total label on the
 * tracking layer, then raises the completion event. Everything drawn is found and removed again
 * through string tags. A right click ends one measurement and leaves its drawings in place, while
 * Escape or closing the form clears them, writes the last result to the output window and
 * unsubscribes the handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维测量工具类
    /// </summary>
    internal class SceneMeasure : Measure
    {

        #region 字段
        /// <summary>
        /// Tag for temporary distance items. This class never adds items with it;
        /// ClearMeasureResult only removes them.
        /// </summary>
        private static string m_MeasureDistanceTagTemp = "MeasureDistanceTemp";
        /// <summary>
        /// Tag for temporary area items. ClearMeasureResult removes every item with this tag, in
        /// two separate loops.
        /// </summary>
        private static string m_MeasureAreaTagTemp = "MeasureAreaTemp";
        /// <summary>
        /// Tag of the shared message label on the tracking layer. It holds the same string as
        /// m_MeasureDistanceTag, so any IndexOf lookup by either tag returns the first
        /// tracking-layer item carrying that string, whether it is the label or a distance line or
        /// vertex.
        /// </summary>
        private static string m_messageTag = "MeasureDistance";
        private static string m_MeasureDistanceTag = "MeasureDistance";
        private static string m_MeasureAreaTag = "MeasureAreaScene";
        private static string m_MeasureAltitudeTag = "MeasureAltitude";
        /// <summary>
        /// When true, EndMeasure and EndOneMeasure write m_strOutputResult to the application
        /// output window. The constructor sets it to true.
        /// </summary>
        private bool m_isOutputResult;
        private SuperMap.UI.SceneControl m_sceneControl;
        private System.Windows.Forms.TextBox m_textBoxMessage;
        /// <summary>
        /// Label reused for every displayed result. Part 0 carries the live or total value; MouseUp
        /// appends one extra part per segment, and RemoveOtherTextPart3D trims those away again.
        /// </summary>
        private GeoText3D m_geoText3DMessage;
        /// <summary>
        /// Style copied onto the in-progress region that OutputMeasureArea builds.
        /// </summary>
        private GeoStyle3D m_GeoStyle3DTemp;
        /// <summary>
        /// Style copied onto finished lines, regions and vertex markers in the Tracked handler and
        /// then adjusted per measure type.
        /// </summary>
        private GeoStyle3D m_GeoStyle3D;
        /// <summary>
        /// Current segment length in meters, taken from the last Tracking event with a positive
        /// length. A non-zero value lets a left click add a segment label.
        /// </summary>
        private double m_curLength;
        /// <summary>
        /// Height from the last altitude Tracking event. A non-zero value makes the next click or
        /// Tracked event end the altitude measurement.
        /// </summary>
        private double m_curAltitude;
        private double m_curArea;
        /// <summary>
        /// Cursor position appended to m_point3Ds during tracking. When it is not Point3D.Empty,
        /// the last element of m_point3Ds is this temporary point and gets replaced or dropped
        /// before a real point is added.
        /// </summary>
        private Point3D m_tempPoint;
        /// <summary>
        /// Clicked points, plus at most one trailing temporary cursor point. For distance modes,
        /// MouseUp trims the list to its last two points.
        /// </summary>
        private Point3Ds m_point3Ds;
        /// <summary>
        /// Text shown in the scene, padded with leading spaces and a space before the unit.
        /// </summary>
        private string m_strResult;
        /// <summary>
        /// Same result as m_strResult but without padding; this is the string written to the output
        /// window.
        /// </summary>
        private string m_strOutputResult;
        /// <summary>
        /// Set when the control switches from a measuring action to Pan, so that the left button
        /// release ending the pan is not taken as a measuring click.
        /// </summary>
        private bool m_isMoving;
        /// <summary>
        /// Function id recorded by the internal BeginMeasure and passed along when Tracked logs an
        /// exception.
        /// </summary>
        private FunctionID m_funID;
        #endregion

        #region 属性
        /// <summary>
        /// 是否输出测量结果
        /// </summary>
        internal bool IsOutputResult
        {
            // Plain backing-field accessor; no other state changes when this is set.
            get { return m_isOutputResult; }
            set { m_isOutputResult = value; }
        }  
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="form">窗口</param>
        public SceneMeasure(IForm form)
            : base(form)
        {
            // Creates the textbox and the shared label before any handler can use them.
            BuildTextBoxs();
            //GeoStyle 样式信息
            m_GeoStyle3D = new GeoStyle3D();
            // Finished-result style: both styles clamp to the ground, and the Tracked handler
            // overrides that per measure type.
            m_GeoStyle3D.MarkerColor = Color.FromArgb(255, 0, 255);
            m_GeoStyle3D.LineColor = Color.FromArgb(255, 255, 0);
            m_GeoStyle3D.LineWidth = 1;
            m_GeoStyle3D.FillForeColor = Color.FromArgb(180, Color.Violet);
            m_GeoStyle3D.AltitudeMode = AltitudeMode.ClampToGround;
            // In-progress style, used only for the region built in OutputMeasureArea.
            m_GeoStyle3DTemp = new GeoStyle3D();
            m_GeoStyle3DTemp.MarkerColor = Color.FromArgb(255, 0, 0);
            m_GeoStyle3DTemp.LineColor = Color.FromArgb(0, 255, 0);
            m_GeoStyle3DTemp.LineWidth = 1;
            m_GeoStyle3DTemp.FillForeColor = Color.FromArgb(180, Color.Violet);
            m_GeoStyle3DTemp.AltitudeMode = AltitudeMode.ClampToGround;
            // Results go to the output window by default.
            m_isOutputResult = true;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 构建文本
        /// </summary>
        private void BuildTextBoxs()
        {
            // Any failure here is swallowed, which would leave m_textBoxMessage or
            // m_geoText3DMessage null for later calls.
            try
            {
                // The textbox is never shown, because AddTextBoxsToSceneControl hides it; its Text
                // is filled from m_strResult and copied into the 3D label.
                m_textBoxMessage = new System.Windows.Forms.TextBox();
                m_textBoxMessage.ReadOnly = true;
                m_textBoxMessage.AutoSize = true;
                m_textBoxMessage.BackColor = System.Drawing.SystemColors.Window;
                m_textBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;

                // Part 0 starts empty at the origin. Later updates write into this part and move
                // it to the result's position instead of adding a new one.
                TextPart3D textPart3D = new TextPart3D();
                textPart3D.AnchorPoint = new Point3D(0, 0, 0);
                textPart3D.Text = string.Empty;
                TextStyle textStyle = new TextStyle();
                textStyle.ForeColor = Color.White;
                // Fixed size keeps the label at the same screen size at any camera distance; later
                // updates raise the font height to 6.
                textStyle.IsSizeFixed = true;
                textStyle.FontHeight = 4;
                m_geoText3DMessage = new GeoText3D(textPart3D, textStyle);
                m_geoText3DMessage.Style3D = new GeoStyle3D();
                m_geoText3DMessage.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///开始测量过
        /// </summary>
        /// <param name="funID">FunctionID，测量类型</param>
        internal void BeginMeasure( IFormScene formScene, FunctionID funID)
        {
            // Internal overload that takes the scene form and a function id directly. It does the
            // same setup as the override further down, but picks the zero-value output template
            // from the control's current action rather than from MeasureType.
            try
            {
                m_funID = funID;
                // Records the function run with the user-info service before the measuring setup
                // begins.
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                m_sceneControl = formScene.SceneControl;
                // Unsubscribing first means a repeated begin never attaches the handlers twice,
                // since removing a delegate that is not attached does nothing in C#.
                RegisterEvents(false);
                RemoveTextBoxsFromSceneControl();
                m_curLength = 0;
                m_curAltitude = 0;
                m_curArea = 0;
                // Handlers are attached only when the control is already in one of the six
                // measuring actions; for any other action no event of this class fires.
                if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                    m_sceneControl.Action == Action3D.TerrainDistance ||
                    m_sceneControl.Action == Action3D.HorizontalDistance ||
                    m_sceneControl.Action == Action3D.AreaMeasure3D ||
                    m_sceneControl.Action == Action3D.TerrainArea ||
                    m_sceneControl.Action == Action3D.AltitudeMeasure)
                {
                    RegisterEvents(true);
                }
                // Puts the hidden textbox and the label back after RemoveTextBoxsFromSceneControl
                // took them off.
                AddTextBoxsToSceneControl();
                // Clears drawings from any earlier measurement before the fresh point list is
                // created.
                ClearMeasureResult();
                m_point3Ds = new Point3Ds();
                m_tempPoint = Point3D.Empty;
                m_strResult = string.Empty;
                //默认距离单位为米
                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(this.DistanceUnit);
                //默认面积单位平方公里
                string strAreaUint = CommonToolkit.UnitWrap.GetAreaUnitName(this.AreaUnit);
                if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                    m_sceneControl.Action == Action3D.TerrainDistance ||
                    m_sceneControl.Action == Action3D.HorizontalDistance)
                {
                    // Zero-value template so that ending before any movement still yields a
                    // well-formed message. The four arguments are current length, unit, total
                    // length, unit, the same order OutputMeasureResult uses.
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistance, 0d, strDistanceUint, 0d, strDistanceUint);
                }
                else if (m_sceneControl.Action == Action3D.AreaMeasure3D ||
                    m_sceneControl.Action == Action3D.TerrainArea)
                {
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, 0d, strAreaUint);
                }
                else if (m_sceneControl.Action == Action3D.AltitudeMeasure)
                {
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureAltitude, 0d, strDistanceUint);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 将文本框添加到sceneControl进行显示
        /// </summary>
        private void AddTextBoxsToSceneControl()
        {
            // Exceptions are logged to the output window with their stack trace.
            try
            {
                // Hidden on purpose; only its Text is used.
                m_textBoxMessage.Visible = false;
                if (!m_sceneControl.Controls.Contains(m_textBoxMessage))
                {
                    m_sceneControl.Controls.Add(m_textBoxMessage);
                }

                // Removes an existing label entry first so the layer ends up with a single one.
                // IndexOf returns -1 when the tag is absent.
                if (GetGeoText3DMessageIndex() >= 0)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                }
                m_sceneControl.Scene.TrackingLayer.Add(m_geoText3DMessage, m_messageTag);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除sceneControl中的文本显示元素
        /// </summary>
        private void RemoveTextBoxsFromSceneControl()
        {
            // Called at every begin and end. Failures are swallowed because the textbox or label
            // may not be on the control yet.
            try
            {
                m_textBoxMessage.Text = string.Empty;
                m_sceneControl.Controls.Remove(m_textBoxMessage);

                // Drops per-segment parts first so that only part 0 is left to reset.
                RemoveOtherTextPart3D();
                m_geoText3DMessage[0].Text = string.Empty;//重置geotext[0]为初始状态,remove操作会改变movemessage[0],先复位
                m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
            }
            catch
            {
            }
        }
        /// <summary>
        /// geoText3Message中有多余TextPart
        /// </summary>
        private void RemoveOtherTextPart3D()
        {
            // Walks down from the last index to 1 so removals don't shift the parts still to be
            // visited, and part 0 always stays. With PartCount 4 it removes 3, 2, then 1; with
            // PartCount 1 it does nothing.
            for (int i = m_geoText3DMessage.PartCount - 1; i > 0; i--)
            {
                m_geoText3DMessage.RemovePart(i);
            }
        }
        /// <summary>
        /// 注册一些事件
        /// </summary>
        /// <param name="register">逻辑型参数，如果为真表示注册事件，否则取消注册</param>
        private void RegisterEvents(bool register)
        {
            // Subscribes or unsubscribes the same six handlers symmetrically. The form-closing
            // handler hangs on the control's ParentForm, so that must be set when this runs.
            try
            {
                if (register)
                {
                    m_sceneControl.Tracking += m_sceneControl_Tracking;
                    m_sceneControl.Tracked += m_sceneControl_Tracked;
                    m_sceneControl.ActionChanged += m_sceneControl_ActionChanged;
                    m_sceneControl.MouseUp += m_sceneControl_MouseUp;
                    m_sceneControl.ParentForm.FormClosing += ParentForm_FormClosing;
                    m_sceneControl.KeyUp += m_sceneControl_KeyUp;
                }
                else
                {
                    m_sceneControl.Tracking -= m_sceneControl_Tracking;
                    m_sceneControl.Tracked -= m_sceneControl_Tracked;
                    m_sceneControl.ActionChanged -= m_sceneControl_ActionChanged;
                    m_sceneControl.MouseUp -= m_sceneControl_MouseUp;
                    m_sceneControl.ParentForm.FormClosing -= ParentForm_FormClosing;
                    m_sceneControl.KeyUp -= m_sceneControl_KeyUp;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Track完成后触发此事件
        /// </summary>
        void m_sceneControl_Tracked(object sender, Tracked3DEventArgs evt)
        {
            // Runs when the user finishes a track. With a geometry, it draws the result and its
            // vertex markers under the measure type's tag and places the total label; without one,
            // it only updates the area strings and clears the layer. Either way, it raises the
            // completion event with the unit settings and geometry.
            try
            {
                MeasureEventArgs e = new MeasureEventArgs();
                e.MeasureType = MeasureType;
                e.DistanceUnit = DistanceUnit;
                e.AreaUnit = AreaUnit;
                e.VolumnUnit = VolumnUnit;
                e.DegreeFormat = DegreeFormat;

                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                string strAreaUint = CommonToolkit.UnitWrap.GetAreaUnitName(AreaUnit);

                e.Geometry = evt.Geometry;

                // A null geometry is treated as a cancelled or empty track and handled in the else
                // branch further down.
                if (evt.Geometry != null)
                {
                    // Altitude results are drawn at absolute heights, so the vertical line stays
                    // where it was measured regardless of terrain.
                    if (MeasureType == SuperMap.Desktop.MeasureType.Altitude)
                    {
                        GeoLine3D geoLine3D = evt.Geometry.Clone() as GeoLine3D;
                        geoLine3D.Style3D = m_GeoStyle3D.Clone();
                        geoLine3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        m_sceneControl.Scene.TrackingLayer.Add(geoLine3D, m_MeasureAltitudeTag);

                        // Adds one point marker per vertex across all parts, under the same
                        // altitude tag, so ClearMeasureResult removes them together with the line.
                        for (int j = 0; j < geoLine3D.PartCount; j++)
                        {
                            for (int i = 0; i < geoLine3D[j].Count; i++)
                            {
                                GeoPoint3D geoPoint3D = new GeoPoint3D(geoLine3D[j][i]);
                                geoPoint3D.Style3D = m_GeoStyle3D.Clone();
                                geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                                m_sceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_MeasureAltitudeTag);
                            }
                        }
                        // m_curAltitude is filled by OutputMeasureAltitude. Only when a height was
                        // tracked does the total get reported and the measurement ended here.
                        if (!SuperMap.Data.Toolkit.IsZero(m_curAltitude))
                        {
                            e.TotalResult = m_curAltitude.ToString();
                            EndOneMeasure();
                        }
                    }
                    else if (MeasureType == SuperMap.Desktop.MeasureType.Distance
                        || MeasureType == SuperMap.Desktop.MeasureType.TerrainDistance
                        || MeasureType == SuperMap.Desktop.MeasureType.HorizontalDistance)
                    {
                        #region 距离量算
                        // Space and horizontal distance lines keep their absolute heights; terrain
                        // distance lines are draped on the ground.
                        GeoLine3D geoLine3D = evt.Geometry.Clone() as GeoLine3D;
                        geoLine3D.Style3D = m_GeoStyle3D.Clone();
                        geoLine3D.Style3D.AltitudeMode = (MeasureType == SuperMap.Desktop.MeasureType.Distance
                            || MeasureType == SuperMap.Desktop.MeasureType.HorizontalDistance) ? AltitudeMode.Absolute : AltitudeMode.ClampToGround;
                        m_sceneControl.Scene.TrackingLayer.Add(geoLine3D, m_MeasureDistanceTag);

                        // After the loops this holds the last vertex of the last part, which is
                        // where the total label goes. It stays Point3D.Empty if the line has no
                        // vertices.
                        Point3D tempPointer = Point3D.Empty;
                        for (int j = 0; j < geoLine3D.PartCount; j++)
                        {
                            for (int i = 0; i < geoLine3D[j].Count; i++)
                            {
                                GeoPoint3D geoPoint3D = new GeoPoint3D(geoLine3D[j][i]);
                                geoPoint3D.Style3D = m_GeoStyle3D.Clone();
                                // Marker altitude mode is chosen from the control's action, while
                                // the line's mode above comes from MeasureType; the two are
                                // expected to match.
                                if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                                    m_sceneControl.Action == Action3D.HorizontalDistance)
                                {
                                    geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                                }
                                else if (m_sceneControl.Action == Action3D.TerrainDistance)
                                {
                                    geoPoint3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                                }
                                m_sceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_MeasureDistanceTag);
                                tempPointer = geoLine3D[j][i];
                            }
                        }
                        //结果三维显示并换算为定义的单位显示
                        double result = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, evt.Length);
                        e.TotalResult = result.ToString();
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistanceTotal, result, strDistanceUint);
                        GeoText3D geoText3D = GetGeoText3DMessage();
                        // The 3D label gets four leading spaces and a space before the unit,
                        // unlike m_strOutputResult, so that it sits apart from the marker.
                        geoText3D[0].Text = string.Format("    " + SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistanceTotal, result, " " + strDistanceUint);
                        geoText3D[0].X = tempPointer.X;
                        geoText3D[0].Y = tempPointer.Y;
                        geoText3D[0].Z = tempPointer.Z;
                        if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                            m_sceneControl.Action == Action3D.HorizontalDistance)
                        {
                            geoText3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        }
                        else if (m_sceneControl.Action == Action3D.TerrainDistance)
                        {
                            geoText3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                        }

                        // Removes the label's current entry and re-adds it, so the layer holds the
                        // updated text, position and altitude mode.
                        m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                        m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
                        #endregion
                    }
                    else if (MeasureType == SuperMap.Desktop.MeasureType.Area
                        || MeasureType == SuperMap.Desktop.MeasureType.TerrainArea)
                    {
                        #region 面积量算
                        // Area results are drawn as a translucent filled region with markers,
                        // using the same absolute or clamp-to-ground split as distance.
                        GeoRegion3D geoRegion3D = evt.Geometry.Clone() as GeoRegion3D;
                        geoRegion3D.Style3D = m_GeoStyle3D.Clone();
                        // Alpha 120 of 255, so terrain stays visible under the fill.
                        geoRegion3D.Style3D.FillForeColor = Color.FromArgb(120, 250, 250, 50);
                        if (m_sceneControl.Action == Action3D.AreaMeasure3D)
                        {
                            geoRegion3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        }
                        else if (m_sceneControl.Action == Action3D.TerrainArea)
                        {
                            geoRegion3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                        }
                        m_sceneControl.Scene.TrackingLayer.Add(geoRegion3D, m_MeasureAreaTag);

                        for (int j = 0; j < geoRegion3D.PartCount; j++)
                        {
                            for (int i = 0; i < geoRegion3D[j].Count; i++)
                            {
                                GeoPoint3D geoPoint3D = new GeoPoint3D(geoRegion3D[j][i]);
                                geoPoint3D.Style3D = m_GeoStyle3D.Clone();
                                if (m_sceneControl.Action == Action3D.AreaMeasure3D)
                                {
                                    geoPoint3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                                }
                                else if (m_sceneControl.Action == Action3D.TerrainArea)
                                {
                                    geoPoint3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                                }
                                m_sceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_MeasureAreaTag);
                            }
                        }
                        //结果三维显示并换算为定义的单位显示
                        double result = CommonToolkit.UnitWrap.ConvertArea(Unit.Meter, AreaUnit, evt.Area);
                        e.TotalResult = result.ToString();
                        m_strResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, result, " " + strAreaUint);
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, result, strAreaUint);
                        GeoText3D geoText3DMessage = GetGeoText3DMessage();
                        geoText3DMessage[0].Text = m_strResult;
                        // InnerPoint3D places the total label inside the region.
                        geoText3DMessage[0].X = geoRegion3D.InnerPoint3D.X;
                        geoText3DMessage[0].Y = geoRegion3D.InnerPoint3D.Y;
                        geoText3DMessage[0].Z = geoRegion3D.InnerPoint3D.Z;
                        if (m_sceneControl.Action == Action3D.AreaMeasure3D)
                        {
                            geoText3DMessage.Style3D.AltitudeMode = AltitudeMode.Absolute;
                        }
                        else if (m_sceneControl.Action == Action3D.TerrainArea)
                        {
                            geoText3DMessage.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                        }
                        m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                        m_sceneControl.Scene.TrackingLayer.Add(geoText3DMessage, m_messageTag);
                        // Forces a redraw so the finished region and label appear without further
                        // interaction.
                        m_sceneControl.Scene.Refresh();
                        #endregion
                    }
                }
                else
                {
                    // No geometry: only the area strings are refreshed from evt.Area. Distance and
                    // altitude strings keep their last tracked values.
                    if (MeasureType == SuperMap.Desktop.MeasureType.Area
                        || MeasureType == SuperMap.Desktop.MeasureType.TerrainArea)
                    {
                        double result = CommonToolkit.UnitWrap.ConvertArea(Unit.Meter, AreaUnit, evt.Area);
                        e.TotalResult = result.ToString();
                        m_strResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, result, " " + strAreaUint);
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, result, strAreaUint);
                    }

                    // Removes everything this class drew, so a track that ends without geometry
                    // leaves nothing behind.
                    ClearMeasureResult();
                }
                // Raised in every non-failing path. TotalResult stays unset unless a branch above
                // filled it.
                OnMeasureCompleted(this, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }

        }

        /// <summary>
        /// 当SceneControl的Action发生变化
        /// </summary>
        void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // Only a switch from one of the six measuring actions straight to Pan sets the flag;
            // MouseUp clears it on the next left release.
            try
            {
                if ((e.OldAction == Action3D.AreaMeasure3D ||
                    e.OldAction == Action3D.TerrainArea ||
                    e.OldAction == Action3D.DistanceMeasure3D ||
                    e.OldAction == Action3D.TerrainDistance ||
                    e.OldAction == Action3D.HorizontalDistance ||
                    e.OldAction == Action3D.AltitudeMeasure) && e.NewAction == Action3D.Pan)
                {
                    m_isMoving = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// sceneControl_KeyUp
        /// </summary>
        void m_sceneControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape ends the whole measuring session, not just the current measurement.
            try
            {                
                //按下ESC键退出测量
                if (e.KeyData == System.Windows.Forms.Keys.Escape)
                {
                    EndMeasure();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }   
        }

        /// <summary>
        /// 如果关闭了父窗口,则死掉
        /// </summary>
        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Skipped when another handler has already cancelled the close, so measuring
                // continues on a form that stays open.
                if (!(e.Cancel))
                {
                    EndMeasure();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }   
        }        

        /// <summary>
        /// sceneControl鼠标单击事件
        /// </summary>
        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Right button ends the current measurement only: handlers are detached, but drawings
            // stay on the tracking layer.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                EndOneMeasure();
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // An empty point list means a new measurement is starting, so earlier drawings are
                // cleared first.
                if (m_point3Ds.Count == 0)
                {
                    ClearMeasureResult();
                }
                // Drops the temporary cursor point appended by OutputMeasureDistance or
                // OutputMeasureArea, so the list then holds only clicked points. This happens
                // before the pan check, so a pan release also drops it.
                if (m_tempPoint != Point3D.Empty)
                {
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                    m_tempPoint = Point3D.Empty;
                }
                // The release that ends a pan is consumed here and adds no point.
                if (m_isMoving)
                {
                    m_isMoving = false;
                    return;
                }
                System.Drawing.Point tempPoint = m_sceneControl.PointToClient(System.Windows.Forms.Cursor.Position);
                Point3D currentPometry = new Point3D();
                // Space, horizontal and altitude modes convert the pixel at a fixed height;
                // terrain and area modes use the default conversion.
                if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                m_sceneControl.Action == Action3D.HorizontalDistance ||
                    m_sceneControl.Action == Action3D.AltitudeMeasure)
                {
                    currentPometry = m_sceneControl.Scene.PixelToGlobe(new Point(e.X, e.Y), PixelToGlobeMode.FixedHeight);
                }
                else
                {
                    currentPometry = m_sceneControl.Scene.PixelToGlobe(new Point(e.X, e.Y));
                }
                // A pixel off the globe yields NaN coordinates; such clicks add nothing.
                if (!double.IsNaN(currentPometry.X) && !double.IsNaN(currentPometry.Y) && !double.IsNaN(currentPometry.Z))
                {
                    m_point3Ds.Add(currentPometry);
                    //显示测量过的注记
                    if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                        m_sceneControl.Action == Action3D.HorizontalDistance)
                    {
                        // m_curLength is non-zero only after Tracking reported a positive segment
                        // length, so the first click of a line adds no label.
                        if (!SuperMap.Data.Toolkit.IsZero(m_curLength))
                        {
                            #region
                            if (m_point3Ds.Count >= 2)
                            {
                                // Keeps only the last two points, the segment just closed. With 5
                                // points it removes the first 3.
                                m_point3Ds.RemoveRange(0, m_point3Ds.Count - 2);
                                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                                GeoLine3D geoLine3D = new GeoLine3D(m_point3Ds);
                                TextPart3D textPart3D = new TextPart3D();
                                textPart3D.AnchorPoint = new Point3D(0, 0, 0);
                                double curTemp = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, m_curLength);
                                // Segment length is shown with two decimals, e.g. 12.345 becomes
                                // "12.35" followed by a space and the unit name.
                                textPart3D.Text = string.Format("{0:F2}{1}", curTemp, " " + strDistanceUint);
                                // When both endpoints have X of the same sign, the label goes at
                                // the segment's inner point. Endpoints at X 10 and -5, or with
                                // either X exactly 0, put the label at X 180 instead.
                                if ((m_point3Ds[0].X > 0 && m_point3Ds[1].X > 0) || ((m_point3Ds[0].X < 0) && (m_point3Ds[1].X < 0)))
                                {
                                    textPart3D.X = geoLine3D.InnerPoint3D.X;
                                }
                                else
                                {
                                    textPart3D.X = 180;
                                }
                                textPart3D.Y = geoLine3D.InnerPoint3D.Y;
                                textPart3D.Z = geoLine3D.InnerPoint3D.Z;
                                GeoText3D geoText3D = GetGeoText3DMessage();

                                // Added as an extra part of the shared label, so every segment
                                // label is cleared along with it by RemoveOtherTextPart3D.
                                geoText3D.AddPart(textPart3D);
                                geoText3D.TextStyle.FontHeight = 6;
                                geoText3D.TextStyle.Alignment = TextAlignment.BottomLeft;
                                geoText3D.TextStyle.BackColor = Color.Black;
                                geoText3D.TextStyle.Outline = true;
                                geoText3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                                m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                                m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
                                #endregion
                            }
                        }
                    }
                    else if (m_sceneControl.Action == Action3D.TerrainDistance)
                    {
                        if (!SuperMap.Data.Toolkit.IsZero(m_curLength))
                        {
                            #region
                            if (m_point3Ds.Count >= 2)
                            {
                                m_point3Ds.RemoveRange(0, m_point3Ds.Count - 2);
                                GeoLine3D geoLine3D = new GeoLine3D(m_point3Ds);
                                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                                TextPart3D textPart3D = new TextPart3D();
                                textPart3D.AnchorPoint = new Point3D(0, 0, 0);
                                double curTemp = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, m_curLength);
                                textPart3D.Text = string.Format("{0:F2}{1}", curTemp, " " + strDistanceUint);
                                // Same X rule as the space-distance branch, but this uses the 2D
                                // inner point and Z 0 with clamp-to-ground, so the label sits on
                                // the terrain.
                                if ((m_point3Ds[0].X > 0 && m_point3Ds[1].X > 0) || (m_point3Ds[0].X < 0 && m_point3Ds[1].X < 0))
                                {
                                    textPart3D.X = geoLine3D.InnerPoint.X;
                                    textPart3D.Y = geoLine3D.InnerPoint.Y;
                                }
                                else
                                {
                                    textPart3D.X = 180;
                                    textPart3D.Y = geoLine3D.InnerPoint.Y;
                                }
                                textPart3D.Z = 0;

                                GeoText3D geoText3D = GetGeoText3DMessage();

                                geoText3D.AddPart(textPart3D);
                                geoText3D.TextStyle.FontHeight = 6;
                                geoText3D.TextStyle.Alignment = TextAlignment.BottomLeft;
                                geoText3D.TextStyle.BackColor = Color.Black;
                                geoText3D.TextStyle.Outline = true;
                                geoText3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                                m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                                m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
                                #endregion
                            }
                        }
                    }
                    else if (m_sceneControl.Action == Action3D.AltitudeMeasure)
                    {
                        // Once a height has been tracked, the next left click completes the
                        // altitude measurement.
                        if (!SuperMap.Data.Toolkit.IsZero(m_curAltitude))
                        {
                            EndOneMeasure();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 清除风场量算结果
        /// </summary>
        public void ClearMeasureWindyResult()
        {
            try
            {
                // Clears the scene image's excavation regions only when at least one exists.
                if (m_sceneControl.Scene.GlobalImage.ExcavationRegionCount > 0)
                {
                    m_sceneControl.Scene.GlobalImage.ClearExcavationRegions();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// sceneControl鼠标移动事件
        /// </summary>
        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            // Every mouse move during a track is forwarded to OutputMeasureResult.
            OutputMeasureResult(e);
        }

        /// <summary>
        /// 测距后最后按esc退出或者关闭当前页关闭当前测量，清除测量碎片
        /// </summary>
        private void EndMeasure()
        {
            // Ends the whole session: clears all drawings, raises completion without a geometry or
            // total, switches the control to Select, detaches the handlers, resets the state and
            // writes the last output string.
            try
            {
                ClearMeasureResult();
                MeasureEventArgs e = new MeasureEventArgs();
                e.MeasureType = MeasureType;
                e.DistanceUnit = DistanceUnit;
                e.AreaUnit = AreaUnit;
                e.VolumnUnit = VolumnUnit;
                e.DegreeFormat = DegreeFormat;
                // Raised before the measure type is reset. The event arguments already carry the
                // type, copied a few lines above.
                OnMeasureCompleted(this, e);
                m_sceneControl.Action = Action3D.Select;
                RegisterEvents(false);
                // Base-class field; with it set to None, OutputMeasureResult and the Tracked
                // handler would match no measure type branch.
                m_measureType = SuperMap.Desktop.MeasureType.None;
                RemoveTextBoxsFromSceneControl();
                m_curLength = 0;
                m_curAltitude = 0;
                m_curArea = 0;
                // m_point3Ds is created only by BeginMeasure, so ending before any begin fails
                // here and is logged.
                m_point3Ds.Clear();
                m_tempPoint = Point3D.Empty;
                if (IsOutputResult == true)
                {
                    // Unlike EndOneMeasure, this writes even an empty string.
                    Application.ActiveApplication.Output.Output(m_strOutputResult, InfoType.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 结束一次测量，输出结果并重置测量状态
        /// </summary>
        private void EndOneMeasure()
        {
            // Ends one measurement: the control returns to Select and handlers are detached. The
            // tracking layer is not cleared, so the finished drawings stay visible.
            try
            {
                m_isMoving = false;
                m_sceneControl.Action = Action3D.Select;
                RegisterEvents(false);
                m_measureType = SuperMap.Desktop.MeasureType.None;
                // Writes the result only when output is enabled and there is text to write.
                if (IsOutputResult == true && m_strOutputResult != string.Empty)
                {
                    Application.ActiveApplication.Output.Output(m_strOutputResult, InfoType.Information);
                }

                //默认距离单位为米
                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                //默认面积单位平方公里
                string strAreaUint = CommonToolkit.UnitWrap.GetAreaUnitName(AreaUnit);
                // Re-arms the zero-value template for the next measurement; this runs after
                // m_measureType has already been set to None.
                if (MeasureType == SuperMap.Desktop.MeasureType.Distance
                    || MeasureType == SuperMap.Desktop.MeasureType.TerrainDistance
                    || MeasureType == SuperMap.Desktop.MeasureType.HorizontalDistance)
                {
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistance, 0d, strDistanceUint, 0d, strDistanceUint);
                }
                else if (MeasureType == SuperMap.Desktop.MeasureType.Area
                    || MeasureType == SuperMap.Desktop.MeasureType.TerrainArea)
                {
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, 0d, strAreaUint);
                }
                else if (MeasureType == SuperMap.Desktop.MeasureType.Altitude)
                {
                    m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureAltitude, 0d, strDistanceUint);
                }
                // Resets counters and points so the next BeginMeasure starts clean, even though
                // BeginMeasure resets them again.
                m_curLength = 0;
                m_curAltitude = 0;
                m_curArea = 0;
                m_point3Ds.Clear();
                m_tempPoint = Point3D.Empty;
                m_strResult = string.Empty;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输出距离面积的量算结果量算结果
        /// </summary>
        /// <param name="e"></param>
        private void OutputMeasureResult(Tracking3DEventArgs e)
        {
            try
            {
                //默认距离单位为米
                string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                //默认面积单位平方公里
                string strAreaUint = CommonToolkit.UnitWrap.GetAreaUnitName(AreaUnit);
                // Branches on the base class's current measure type, not on the control's action.
                switch (MeasureType)
                {
                    case SuperMap.Desktop.MeasureType.Distance:
                    case SuperMap.Desktop.MeasureType.TerrainDistance:
                    case SuperMap.Desktop.MeasureType.HorizontalDistance:
                        // Zero-length events, such as before the second point is placed, leave the
                        // previous text and m_curLength unchanged.
                        if (e.CurrentLength > 0)
                        {
                            // Kept in raw meters; MouseUp converts it again when it builds the
                            // segment label.
                            m_curLength = e.CurrentLength;
                            double currentLength = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, e.CurrentLength);
                            double totalLength = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, e.TotalLength);
                            // Scene text shows both the current segment and the running total; the
                            // output string shows only the total.
                            m_strResult = string.Format("    " + SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistance, currentLength, " " + strDistanceUint, totalLength, " " + strDistanceUint);
                            m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistanceTotal, totalLength, strDistanceUint);
                            OutputMeasureDistance(e);
                        }
                        break;
                    case SuperMap.Desktop.MeasureType.Area:
                    case SuperMap.Desktop.MeasureType.TerrainArea:
                        // The strings are refreshed on every event, but the region and label are
                        // drawn only once the area is non-zero.
                        double totalArea = CommonToolkit.UnitWrap.ConvertArea(Unit.Meter, AreaUnit, e.TotalArea);
                        m_strResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, totalArea, " " + strAreaUint);
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, totalArea, strAreaUint);
                        if (!SuperMap.Data.Toolkit.IsZero(e.TotalArea))
                        {
                            OutputMeasureArea(e);
                        }
                        break;
                    case SuperMap.Desktop.MeasureType.Altitude:
                        // Altitude is always drawn, even for a zero height.
                        double currentHeight = CommonToolkit.UnitWrap.ConvertDistance(Unit.Meter, DistanceUnit, e.CurrentHeight);
                        m_strResult = string.Format("    " + SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureAltitude, currentHeight, " " + strDistanceUint);
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureAltitude, currentHeight, strDistanceUint);
                        OutputMeasureAltitude(e);
                        break;
                    default:
                        // Unmatched types, including None after an end, get an unknown-type
                        // message in both strings.
                        m_strResult = SuperMap.Desktop.Properties.CoreResources.String_Scene_UnKnownMeasureType;
                        m_strOutputResult = m_strResult;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 输出距离量算结果
        /// </summary>
        /// <param name="e"></param>
        private void OutputMeasureDistance(Tracking3DEventArgs e)
        {
            // Appends the cursor position as the temporary point, places the hidden textbox and
            // moves label part 0 to the cursor.
            try
            {
                Point PointC2 = m_sceneControl.PointToClient(System.Windows.Forms.Cursor.Position);
                // Replaces the previous temporary point, so at most one trailing cursor point is
                // ever in the list.
                if (m_tempPoint != Point3D.Empty)
                {
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                }
                //删除临时点的碎片
                m_tempPoint = new Point3D(e.X, e.Y, e.Z);
                m_point3Ds.Add(m_tempPoint);
                //重新定位textBoxMessage
                PointC2.Offset(30, 30);
                if (PointC2.X > m_sceneControl.Bounds.Width / 3 * 2)
                {
                    PointC2.X = m_sceneControl.Bounds.Width / 3 * 2;
                }
                // When the box would start below the control's height, it is moved up 60 pixels.
                if (PointC2.Y > m_sceneControl.Bounds.Height)
                {
                    PointC2.Y -= 60;
                }
                m_textBoxMessage.Location = PointC2;
                m_textBoxMessage.Text = m_strResult;
                //添加量算结果
                GeoText3D geoText3D = GetGeoText3DMessage();
                geoText3D.TextStyle.FontHeight = 6;
                geoText3D.TextStyle.Alignment = TextAlignment.BottomLeft;
                geoText3D.TextStyle.BackColor = Color.Black;
                geoText3D.TextStyle.Outline = true;
                geoText3D[0].Text = m_textBoxMessage.Text;
                geoText3D[0].X = e.X;
                geoText3D[0].Y = e.Y;
                geoText3D[0].Z = e.Z;
                // Live distance labels are clamped to the ground in every distance mode; the
                // Tracked handler picks the final mode.
                geoText3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输出面积量算结果
        /// </summary>
        /// <param name="e"></param>
        private void OutputMeasureArea(Tracking3DEventArgs e)
        {
            try
            {
                // Same temporary-point handling as OutputMeasureDistance. The label is updated
                // only once at least three points, including the cursor point, form a region.
                Point PointC2 = m_sceneControl.PointToClient(System.Windows.Forms.Cursor.Position);
                if (m_tempPoint != Point3D.Empty)
                {
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                }
                //删除临时点的碎片
                m_tempPoint = new Point3D(e.X, e.Y, e.Z);
                m_point3Ds.Add(m_tempPoint);
                GeoRegion3D geoRegion3D = null;
                // Two clicked points plus the cursor make the first valid region; before that
                // nothing is drawn or moved.
                if (m_point3Ds.Count >= 3)
                {
                    #region 
                    geoRegion3D = new GeoRegion3D(m_point3Ds);
                    geoRegion3D.Style3D = m_GeoStyle3DTemp.Clone();
                    //重新定位textBoxMessage
                    PointC2.Offset(30, 30);
                    // X is clamped to three quarters of the width, e.g. 1000 / 4 * 3 = 750.
                    if (PointC2.X > m_sceneControl.Bounds.Width / 4 * 3)
                    {
                        PointC2.X = m_sceneControl.Bounds.Width / 4 * 3;
                    }
                    if (PointC2.Y > m_sceneControl.Bounds.Height)
                    {
                        PointC2.Y -= 60;
                    }
                    m_textBoxMessage.Location = PointC2;
                    m_textBoxMessage.Text = m_strResult;
                    //添加量算结果
                    GeoText3D geoText3D = GetGeoText3DMessage();
                    geoText3D.TextStyle.FontHeight = 6;
                    geoText3D.TextStyle.Alignment = TextAlignment.BottomLeft;
                    geoText3D.TextStyle.BackColor = Color.Black;
                    geoText3D.TextStyle.Outline = true;
                    // Terrain area labels are draped on the ground and space area labels keep
                    // their heights; other types leave the mode unchanged.
                    if (MeasureType == SuperMap.Desktop.MeasureType.TerrainArea)
                    {
                        geoText3D.Style3D.AltitudeMode = AltitudeMode.ClampToGround;
                    }
                    else if (MeasureType == SuperMap.Desktop.MeasureType.Area)
                    {
                        geoText3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                    }
                    geoText3D[0].Text = m_textBoxMessage.Text;
                    // The tracked geometry's inner point is preferred; the region built from
                    // m_point3Ds is the fallback.
                    if (e.Geometry != null)
                    {
                        geoText3D[0].X = e.Geometry.InnerPoint.X;
                        geoText3D[0].Y = e.Geometry.InnerPoint.Y;
                    }
                    else
                    {
                        geoText3D[0].X = geoRegion3D.InnerPoint.X;
                        geoText3D[0].Y = geoRegion3D.InnerPoint.Y;
                    }
                    m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                    m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
                    // Stored in square meters, as reported by the event.
                    m_curArea = e.TotalArea;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输出高程量算结果
        /// </summary>
        /// <param name="e"></param>
        private void OutputMeasureAltitude(Tracking3DEventArgs e)
        {
            try
            {
                // Updates the hidden textbox and moves label part 0 to the top of the measured
                // height.
                Point PointC2 = m_sceneControl.PointToClient(System.Windows.Forms.Cursor.Position);
                //重新定位textBoxMessage
                PointC2.Offset(30, 30);
                // X is clamped to four fifths of the width, e.g. 1000 / 5 * 4 = 800.
                if (PointC2.X > m_sceneControl.Bounds.Width / 5 * 4)
                {
                    PointC2.X = m_sceneControl.Bounds.Width / 5 * 4;
                }
                if (PointC2.Y > m_sceneControl.Bounds.Height)
                {
                    PointC2.Y -= 60;
                }
                m_textBoxMessage.Location = PointC2;
                m_textBoxMessage.Text = m_strResult;
                //添加量算结果
                GeoText3D geoText3D = GetGeoText3DMessage();

                geoText3D.TextStyle.FontHeight = 6;
                geoText3D.TextStyle.Alignment = TextAlignment.BottomLeft;
                geoText3D.TextStyle.BackColor = Color.Black;
                geoText3D.TextStyle.Outline = true;
                geoText3D.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
                geoText3D[0].Text = m_textBoxMessage.Text;
                geoText3D[0].X = e.X;
                geoText3D[0].Y = e.Y;
                // Places the label at the ground point plus the measured height: ground Z 50 with
                // height 30 puts it at 80.
                geoText3D[0].Z = e.Z + e.CurrentHeight;
                // This assignment overrides the RelativeToGround set above, so the label is drawn
                // at the absolute Z just computed.
                geoText3D.Style3D.AltitudeMode = AltitudeMode.Absolute;
                int index = GetGeoText3DMessageIndex();
                if (index >= 0)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                m_sceneControl.Scene.TrackingLayer.Add(geoText3D, m_messageTag);
                // Stored so that MouseUp and the Tracked handler know a height exists and can end
                // the measurement.
                m_curAltitude = e.CurrentHeight;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns -1 when no tracking-layer item carries the message tag; callers check for that
        /// before removing.
        /// </summary>
        private int GetGeoText3DMessageIndex()
        {
            return m_sceneControl.Scene.TrackingLayer.IndexOf(m_messageTag);
        }

        /// <summary>
        /// Makes sure the shared label is on the tracking layer before callers change it. Callers
        /// then remove and re-add it to push their updates.
        /// </summary>
        private GeoText3D GetGeoText3DMessage()
        {
            if (m_sceneControl.Scene.TrackingLayer.IndexOf(m_messageTag) == -1)
            {
                m_sceneControl.Scene.TrackingLayer.Add(m_geoText3DMessage, m_messageTag);
            }
            return m_geoText3DMessage;
        }

        /// <summary>
        /// Returns the tag with the smallest non-negative number appended that no excavation region
        /// uses yet. With tag "R" and regions "R0" and "R1" present, it returns "R2".
        /// </summary>
        private string GetExcavationRegionVaildTag(string tag)
        {
            string result = string.Empty;
            int i = 0;
            while (true)
            {
                int index = m_sceneControl.Scene.GlobalImage.IndexOfExcavationRegion(tag + i.ToString());
                if (index == -1)
                {
                    result = tag + i.ToString();
                    break;
                }
                ++i;
            }
            return result;
        }

        #endregion    


        #region 自定义虚方法
        /// <summary>
        /// 能否进行清除测量碎片
        /// </summary>
        /// <returns>布尔值</returns>
        public override bool NeedClearMeasureMark()
        {
            // The clear-mark command is offered only while something this class drew is still on
            // the tracking layer.
            return SceneMeasureCleanEnable;
        }

        #endregion


        #region 重写函数

        /// <summary>
        /// 开始测量方法
        /// </summary>
        /// <param name="measureType"></param>
        public override void BeginMeasure(MeasureType measureType)
        {
            // The base call runs first, and its measure type is what the template selection below
            // reads.
            base.BeginMeasure(measureType);
            try
            {
                // Does nothing when the active form is not a scene form.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    m_sceneControl = formScene.SceneControl;
                    // Maps each measure type to the matching control action; any other type leaves
                    // the current action unchanged.
                    if (measureType == MeasureType.Altitude)
                    {
                        m_sceneControl.Action = Action3D.AltitudeMeasure;
                    }
                    else if (measureType == MeasureType.Distance)
                    {
                        m_sceneControl.Action = Action3D.DistanceMeasure3D;
                    }
                    else if (measureType == MeasureType.TerrainDistance)
                    {
                        m_sceneControl.Action = Action3D.TerrainDistance;
                    }
                    else if (measureType == MeasureType.Area)
                    {
                        m_sceneControl.Action = Action3D.AreaMeasure3D;
                    }
                    else if (measureType == MeasureType.TerrainArea)
                    {
                        m_sceneControl.Action = Action3D.TerrainArea;
                    }
                    else if (measureType == MeasureType.HorizontalDistance)
                    {
                        m_sceneControl.Action = Action3D.HorizontalDistance;
                    }
                    // Same setup order as the internal overload: detach, reset, attach only for
                    // measuring actions, re-add the display items, clear old drawings, then create
                    // a fresh point list.
                    RegisterEvents(false);
                    RemoveTextBoxsFromSceneControl();
                    m_curLength = 0;
                    m_curAltitude = 0;
                    m_curArea = 0;
                    if (m_sceneControl.Action == Action3D.DistanceMeasure3D ||
                        m_sceneControl.Action == Action3D.TerrainDistance ||
                        m_sceneControl.Action == Action3D.HorizontalDistance ||
                        m_sceneControl.Action == Action3D.AreaMeasure3D ||
                        m_sceneControl.Action == Action3D.TerrainArea ||
                        m_sceneControl.Action == Action3D.AltitudeMeasure)
                    {
                        RegisterEvents(true);
                    }
                    AddTextBoxsToSceneControl();
                    ClearMeasureResult();
                    m_point3Ds = new Point3Ds();
                    m_tempPoint = Point3D.Empty;
                    m_strResult = string.Empty;
                    //默认距离单位为米
                    string strDistanceUint = CommonToolkit.UnitWrap.GetDistanceUnitName(DistanceUnit);
                    //默认面积单位平方公里
                    string strAreaUint = CommonToolkit.UnitWrap.GetAreaUnitName(AreaUnit);
                    // Zero-value output template, chosen by measure type.
                    if (MeasureType == SuperMap.Desktop.MeasureType.Distance
                        || MeasureType == SuperMap.Desktop.MeasureType.TerrainDistance
                        || MeasureType == SuperMap.Desktop.MeasureType.HorizontalDistance)
                    {
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureDistance, 0d, strDistanceUint, 0d, strDistanceUint);
                    }
                    else if (MeasureType == SuperMap.Desktop.MeasureType.Area
                        || MeasureType == SuperMap.Desktop.MeasureType.TerrainArea)
                    {
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureArea, 0d, strAreaUint);
                    }
                    else if (MeasureType == SuperMap.Desktop.MeasureType.Altitude)
                    {
                        m_strOutputResult = string.Format(SuperMap.Desktop.Properties.CoreResources.String_Scene_MeasureAltitude, 0d, strDistanceUint);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes every tracking-layer item under each measurement tag, then empties the shared
        /// label and removes it.
        /// </summary>
        private void ClearMeasureResult()
        {
            try
            {
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTag);
                // Re-queries IndexOf after each removal because removing shifts the indices; the
                // loop stops when IndexOf returns -1.
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTag);
                }
                index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTagTemp);
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTagTemp);
                }

                index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureDistanceTag);
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureDistanceTag);
                }
                index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureDistanceTagTemp);
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureDistanceTagTemp);
                }

                index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAltitudeTag);
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAltitudeTag);
                }

                index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTagTemp);
                while (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTagTemp);
                }
                // Drops per-segment label parts and empties part 0, so the label is blank the next
                // time it is added.
                RemoveOtherTextPart3D();
                m_geoText3DMessage[0].Text = string.Empty;
                // The message tag equals the distance tag, so distance items not found by the
                // earlier loops are removed here too.
                if (GetGeoText3DMessageIndex() != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(GetGeoText3DMessageIndex());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 清除测量示意图标
        /// </summary>
        public override void ClearMeasureMark()
        {
            // Clears all drawings, then sets the action to Default and back to the saved action,
            // so the control goes through an action change and ends in the same action.
            try
            {
                ClearMeasureResult();
                Action3D action = m_sceneControl.Action;
                m_sceneControl.Action = Action3D.Default;
                m_sceneControl.Action = action;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除三维量算碎片的状态
        /// </summary>
        private bool SceneMeasureCleanEnable
        {
            // False when no control has been set yet or when none of the four tags are on the
            // tracking layer. Exceptions are logged, and the property then returns false.
            get
            {
                bool enable = false;
                try
                {
                    if (m_sceneControl != null)
                    {
                        if (m_sceneControl.Scene.TrackingLayer.IndexOf(m_messageTag) > -1 ||
                            m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureDistanceTag) > -1 ||
                            m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAreaTag) > -1 ||
                            m_sceneControl.Scene.TrackingLayer.IndexOf(m_MeasureAltitudeTag) > -1)
                        {
                            enable = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return enable;
            }
        }
        #endregion
    }
}
