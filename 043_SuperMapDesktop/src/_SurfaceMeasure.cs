/*
 * Runs an interactive terrain surface measurement on a map control for one grid dataset.
 * BenginMeasure stores the control, type and grid, clears earlier results, switches the control to
 * line or region drawing, hooks tracking, mouse, key and form events, and attaches two read-only
 * text boxes to the control. While a distance line is being drawn, each Tracking event redraws
 * per-segment surface-distance labels and a bracket-shaped assistant line on the tracking layer
 * and updates the boxes with the current segment and total lengths. When drawing finishes, the
 * Tracked handler computes the final surface distance, area or (through a settings dialog) volume,
 * labels it and reports it to the output window. A right click, Escape, closing the form or a
 * switch to an unrelated action leads to EndMeasure, which unhooks the events and sets the type
 * back to None; string tags on tracking-layer objects let later calls find and remove what earlier
 * calls added.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地表量算工具
    /// </summary>
    internal class _SurfaceMeasure
    {
        /// <summary>
        /// Only creates and wires the two text boxes; they stay detached from any control until
        /// BenginMeasure calls AddTextBoxsToMapCtrl.
        /// </summary>
        internal _SurfaceMeasure()
        {
            BuildTextBoxs();
        }

        /// <summary>
        /// 地表量算类型
        /// </summary>
        internal enum _MeasureType
        {
            /// <summary>
            /// 无类型
            /// </summary>
            None,
            /// <summary>
            /// 地表距离测算
            /// </summary>
            Distance,
            /// <summary>
            /// 地表面积测算
            /// </summary>
            Area,
            /// <summary>
            /// 地表体积测算
            /// </summary>
            Volumn
        }

        /// <summary>
        /// Shows the length of the segment currently being drawn and is placed on the visible part
        /// of the assistant line.
        /// </summary>
        private TextBox m_textBoxFirst;
        /// <summary>
        /// Shows the running total length and is placed near the mouse cursor.
        /// </summary>
        private TextBox m_textBoxSecond;
        /// <summary>
        /// EndMeasure sets this back to None; ChangMapAction, the Tracking handler and the Tracked
        /// handler all branch on it.
        /// </summary>
        private _MeasureType m_measureType;
        private DatasetGrid m_datasetGrid;
        private MapControl m_mapControl;
        /// <summary>
        /// Tag of the assistant-line compound on the tracking layer; IndexOfTrackingObject searches
        /// for it so each Tracking event replaces the previous bracket instead of adding another.
        /// </summary>
        private static string g_TrakcingObjectName = "_MapMeasure_TrackingObjectName";
        /// <summary>
        /// A screen distance in pixels that is turned into map units on every Tracking event, so
        /// the bracket keeps the same on-screen offset at any scale; at 2 map units per pixel it
        /// becomes 100 map units.
        /// </summary>
        private static int g_AssistantLineInterval = 50;
        /// <summary>
        /// Added to the cursor's client position before the total-length box is placed;
        /// SetDistantTextBox may move the box back across the cursor if it would leave the control.
        /// </summary>
        private static int g_TextBoxOffsetX = 20;
        private static int g_TextBoxOffsetY = 20;
        /// <summary>
        /// Multiplied by 0.283 and converted to a map-space height by FontWrap.FontSizeToMapHeight
        /// for every label added to the tracking layer.
        /// </summary>
        private static double g_TextFontHeight = 45;

        private static int g_LineSymbolID = 2;
        private static double g_LineWidth = 0.4;
        private static Color g_LineColor = Color.Blue;
        private FunctionID functionID;
        /// <summary>
        /// Tags of every label currently on the tracking layer; RemoveMeasureTexts removes each of
        /// them and empties the list, so it must be filled by any code that adds a label.
        /// </summary>
        private List<string> m_textTags;
        /// <summary>
        /// True only while ChangMapAction assigns the action, so the ActionChanged events caused by
        /// those assignments do not end the measurement.
        /// </summary>
        private bool m_inSetmeasure = false;
        /// <summary>
        /// Set when the user switches to zoom or pan in the middle of a measurement; while it is
        /// set a right click restores the measure action instead of ending the measurement.
        /// </summary>
        private bool m_inPan = false;
        private double m_toltalLength = 0;
        /// <summary>
        /// Starts true, is cleared by BenginMeasure and set again when the parent form closes;
        /// while true IndexOfTrackingObject returns -1 and ChangMapAction does not switch the
        /// action back to selection.
        /// </summary>
        private bool m_measureNewMap = true;
        /// <summary>
        /// Prefix of label tags: distance labels append the segment index, while area and volume
        /// use this string alone as the tag.
        /// </summary>
        private readonly string m_textTagTitle = "DistanceText";
        /// <summary>
        /// Tag under which the finished measurement geometry is kept on the tracking layer, looked
        /// up again by RemoveMeasureInfo.
        /// </summary>
        private readonly string m_measureLineTag = "measureLineTag";
        /// <summary>
        /// 地表量算类型
        /// </summary>
        internal _MeasureType MeasureType
        {
            get { return m_measureType; }
        }

        /// <summary>
        /// Both boxes get the same setup; borderless and read-only, they read as labels drawn on
        /// the map, and their mouse handlers forward events to the map control so clicks that land
        /// on a box still drive drawing.
        /// </summary>
        private void BuildTextBoxs()
        {
            try
            {
                m_textBoxFirst = new TextBox();
                m_textBoxFirst.ReadOnly = true;
                m_textBoxFirst.AutoSize = true;
                m_textBoxFirst.BackColor = SystemColors.Window;
                m_textBoxFirst.BorderStyle = BorderStyle.None;
                m_textBoxFirst.MouseUp += new MouseEventHandler(m_textBox_MouseUp);
                m_textBoxFirst.MouseDown += new MouseEventHandler(m_textBox_MouseDown);
                m_textBoxFirst.MouseMove += new MouseEventHandler(m_textBox_MouseMove);

                m_textBoxSecond = new TextBox();
                m_textBoxSecond.ReadOnly = true;
                m_textBoxSecond.AutoSize = true;
                m_textBoxSecond.BackColor = SystemColors.Window;
                m_textBoxSecond.BorderStyle = BorderStyle.None;
                m_textBoxSecond.MouseUp += new MouseEventHandler(m_textBox_MouseUp);
                m_textBoxSecond.MouseDown += new MouseEventHandler(m_textBox_MouseDown);
                m_textBoxSecond.MouseMove += new MouseEventHandler(m_textBox_MouseMove);
            }
            catch
            {               
            }
        }

        /// <summary>
        /// Converts the position from the box's coordinates to the map control's client coordinates
        /// through screen coordinates; a box at (100, 40) in the control with the mouse at (5, 3)
        /// inside it gives (105, 43). Requires m_mapControl to be set, otherwise the exception is
        /// logged.
        /// </summary>
        private void m_textBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = (sender as TextBox).PointToScreen(e.Location);
                Point pt2 = m_mapControl.PointToClient(pt);
                MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, pt2.X, pt2.Y, e.Delta);
                m_mapControl.DoMouseMove(me);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as TextBox).ContextMenuStrip = new ContextMenuStrip();
                // Same conversion as the mouse-move handler, after which the press is passed to
                // the map control so a drawing click on the box still adds a vertex.
                Point pt = (sender as TextBox).PointToScreen(e.Location);
                Point pt2 = m_mapControl.PointToClient(pt);
                MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, pt2.X, pt2.Y, e.Delta);
                m_mapControl.DoMouseDown(me);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// After forwarding the release, repeats the map control's right-click handling, because a
        /// click that lands on a box does not reach the map control's MouseClick handler.
        /// </summary>
        private void m_textBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = (sender as TextBox).PointToScreen(e.Location);
                Point pt2 = m_mapControl.PointToClient(pt);
                MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, pt2.X, pt2.Y, e.Delta);
                m_mapControl.DoMouseUp(me);
                if (e.Button == MouseButtons.Right)
                {
                    if (m_inPan)
                    {
                        m_inPan = false;
                        ChangMapAction();
                    }
                    else
                    {
                        this.EndMeasure(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 公有方法
        /// <summary>
        /// 开始量算
        /// </summary>
        /// <param name="mapControl">当前活动地图窗口</param>
        /// <param name="measureType">量算类型</param>
        /// <param name="datasetGrid">地形数据集</param>
        public void BenginMeasure(MapControl mapControl, _MeasureType measureType, DatasetGrid datasetGrid)
        {
            // Field assignment comes first because RemoveMeasureInfo, ChangMapAction,
            // RegisterEvents and AddTextBoxsToMapCtrl all read m_mapControl and m_measureType.
            try
            {
                m_mapControl = mapControl;
                m_measureType = measureType;
                this.m_datasetGrid = datasetGrid;
                // Cleared before anything else runs so IndexOfTrackingObject searches this
                // control's tracking layer and ChangMapAction's None branch may reset the action.
                m_measureNewMap = false;
                this.RemoveMeasureInfo();
                this.ChangMapAction();
                // Events are hooked only for a real measurement type; with None the control is
                // just returned to selection mode.
                this.RegisterEvents(!(m_measureType == _MeasureType.None));
                this.AddTextBoxsToMapCtrl();
                (Application.ActiveForm as Form).KeyPreview = true;
                // The function ID is used for the start, success and failure reports in the
                // Tracked handler; a None type leaves the previous ID in place.
                if (measureType == _MeasureType.Distance)
                {
                    this.functionID = FunctionID.surfaceMeasure_distance;
                }
                else if (measureType == _MeasureType.Area)
                {
                    this.functionID = FunctionID.surfaceMeasure_area;
                }
                else if (measureType == _MeasureType.Volumn)
                {
                    this.functionID = FunctionID.surfaceMeasure_volume;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化测量类型
        /// </summary>
        /// <param name="selections">选择集</param>
        /// <param name="types">地图中数据集类型（可多选）</param>
        /// <param name="mapControl">当前活动地图窗口</param>
        /// <returns></returns>
        public Selection[] InitializeSurfaceMeasureRecordsetElements(Selection[] selections, List<DatasetType> types, MapControl mapControl)
        {
            // Keeps the selections whose dataset type appears in types, each one at most once
            // because of the break, in their original order; with selections of a point, a line
            // and a region dataset and types [Line, Region], two are returned. A null argument or
            // null control yields an empty array. The control is stored as a side effect.
            List<Selection> selectionsReturn = new List<Selection>();
            this.m_mapControl = mapControl;
            try
            {
                if (null != m_mapControl && null != selections && null != types)
                {
                    foreach (Selection tempSelect in selections)
                    {
                        foreach (DatasetType tmpDatasetType in types)
                        {
                            if (tempSelect.Dataset.Type == tmpDatasetType)
                            {
                                selectionsReturn.Add(tempSelect);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return selectionsReturn.ToArray();
        }

        #endregion

        /// <summary>
        /// Puts the map control into the action that matches m_measureType, or back to plain
        /// selection when the type is None.
        /// </summary>
        private void ChangMapAction()
        {
            try
            {
                if (null != m_mapControl)
                {
                    // The action is reset to Select with tracking mode Track before the measure
                    // action is chosen. Area and volume both draw with RegionSurfaceVolume.
                    // Distance uses CreatePolyline.
                    this.m_inSetmeasure = true;
                    this.m_mapControl.Action = SuperMap.UI.Action.Select;
                    this.m_mapControl.TrackMode = TrackMode.Track;
                    if (this.m_measureType != _MeasureType.None)
                    {
                        if (m_measureType == _MeasureType.Distance)
                        {
                            this.m_mapControl.Action = SuperMap.UI.Action.CreatePolyline;
                        }
                        else
                        {
                            this.m_mapControl.Action = SuperMap.UI.Action.RegionSurfaceVolume;
                        }
                    }
                    else
                    {
                        //若不是新建的地图窗口才需执行操作模式的切换
                        if (!m_measureNewMap)
                        {
                            //保持地图控件处于活动状态，才能触发ParentForm_KeyUp事件
                            this.m_mapControl.Action = SuperMap.UI.Action.SelModeAlpha;
                            this.m_mapControl.Action = SuperMap.UI.Action.Select;
                            this.m_mapControl.TrackMode = TrackMode.Edit;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Cleared in finally so that, even if an assignment throws, later ActionChanged
                // events are handled normally again.
                this.m_inSetmeasure = false;
            }
        }

        private void MeasureArea(TrackingEventArgs e)
        {
            try
            {
                GeoRegion geoRegion = e.Geometry as GeoRegion;
                Point2Ds points = new Point2Ds(geoRegion[0]);
                Dataset dataset = this.m_mapControl.Map.Layers[0].Dataset;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs for every Tracking event while a polyline is drawn; nothing happens until the
        /// current segment has a positive length. The last two points of the line are the segment
        /// still following the mouse.
        /// </summary>
        private void MeasureDistance(TrackingEventArgs e)
        {
            try
            {
                if (e.CurrentLength > 0.0)
                {
                    GeoLine geoLine = e.Geometry as GeoLine;
                    Point2Ds points = geoLine[0];
                    // A param of 1 leaves the in-progress segment without a label; with 4 points,
                    // labels are drawn for segments i = 1 and 2 only.
                    this.DrawDistanceText(points, 1, geoLine, m_datasetGrid);
                    Point2Ds pnts = new Point2Ds();
                    pnts.Add(points[points.Count - 2]);
                    pnts.Add(points[points.Count - 1]);
                    GeoLine lastLine = new GeoLine(pnts);
                    // Two pixel points 50 apart vertically are mapped to map space, and the
                    // difference of their Y values is the offset passed to ComputeParallel, so the
                    // parallel line keeps a fixed pixel spacing from the segment.
                    Point2D p1 = m_mapControl.Map.PixelToMap(new Point(0, 0));
                    Point2D p2 = m_mapControl.Map.PixelToMap(new Point(0, g_AssistantLineInterval));
                    GeoLine geoLineTMP = Geometrist.ComputeParallel(lastLine, p2.Y - p1.Y);
                    GeoStyle style = new GeoStyle();
                    style.LineSymbolID = g_LineSymbolID;
                    style.LineWidth = g_LineWidth;
                    style.LineColor = g_LineColor;
                    geoLineTMP.Style = new GeoStyle();
                    geoLineTMP.Style = style;
                    pnts.Clear();
                    // Two connector lines join each end of the parallel line to the matching end
                    // of the segment; with the parallel line they form the bracket stored as one
                    // compound object.
                    pnts.Add(geoLineTMP[0][0]);
                    pnts.Add(lastLine[0][0]);
                    GeoLine lineStart = new GeoLine(pnts);
                    lineStart.Style = style;
                    pnts.Clear();
                    pnts.Add(geoLineTMP[0][1]);
                    pnts.Add(lastLine[0][1]);
                    GeoLine lineEnd = new GeoLine(pnts);
                    lineEnd.Style = style;
                    GeoCompound compoundGeometry = new GeoCompound();
                    compoundGeometry.AddPart(lineStart);
                    compoundGeometry.AddPart(lineEnd);
                    compoundGeometry.AddPart(geoLineTMP);
                    int iIndex = this.IndexOfTrackingObject();
                    // The compound is rotated by the negative of the map angle about the map
                    // center before it is added to the tracking layer.
                    compoundGeometry.Rotate(m_mapControl.Map.Center, 0 - m_mapControl.Map.Angle);
                    // An existing bracket is removed and the new one added under the same tag, so
                    // at most one bracket is found by tag.
                    if (iIndex >= 0)
                    {
                        m_mapControl.Map.TrackingLayer.Remove(iIndex);
                        m_mapControl.Map.TrackingLayer.Add(compoundGeometry, g_TrakcingObjectName);
                    }
                    else
                    {
                        this.m_mapControl.Map.TrackingLayer.Add(compoundGeometry, g_TrakcingObjectName);
                    }
                    m_mapControl.Map.RefreshTrackingLayer();
                    //求取线的胶射点为第一个文本框的位置
                    pnts.Clear();
                    // The current view bounds form a rectangle used to clip the parallel line; the
                    // segment-length box is placed at the inner point of the visible part, and if
                    // nothing of the line is visible the clip result is null and the box keeps its
                    // old position.
                    pnts.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Bottom));
                    pnts.Add(new Point2D(m_mapControl.Map.ViewBounds.Left, m_mapControl.Map.ViewBounds.Top));
                    pnts.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Top));
                    pnts.Add(new Point2D(m_mapControl.Map.ViewBounds.Right, m_mapControl.Map.ViewBounds.Bottom));
                    GeoRegion tempRegion = new GeoRegion(pnts);
                    GeoLine geoParallelLineClip = Geometrist.Clip(geoLineTMP, tempRegion) as GeoLine;
                    Point pt = new Point();
                    if (null != geoParallelLineClip)
                    {
                        pt = m_mapControl.Map.MapToPixel(geoParallelLineClip.InnerPoint);
                        this.m_textBoxFirst.Location = pt;
                    }
                    SetDistantTextBox(e, m_datasetGrid, points);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the position of the first tracking-layer object tagged with the bracket name, or
        /// -1 when there is none, when the control is treated as new, or when an exception is
        /// logged before a match is found.
        /// </summary>
        private int IndexOfTrackingObject()
        {
            int iIndex = -1;
            try
            {
                //新窗口进行量算需要对新窗口的追踪图层进行操作，如果是
                //原窗口的操作则添加新的量算线的信息。
                if (!m_measureNewMap)
                {
                    for (int i = 0; i < m_mapControl.Map.TrackingLayer.Count; i++)
                    {
                        if (m_mapControl.Map.TrackingLayer.GetTag(i).Equals(g_TrakcingObjectName))
                        {
                            iIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return iIndex;
        }

        /// <summary>
        /// Fills both text boxes: the first with the surface length of the last segment, the second
        /// with the surface length of the whole line. Units are meters unless the grid's projection
        /// is non-earth, in which case its coordinate unit is used.
        /// </summary>
        private void SetDistantTextBox(TrackingEventArgs e, DatasetGrid datasetGrid, Point2Ds points)
        {
            try
            {
                Unit unit = Unit.Meter;
                if (m_datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    unit = m_datasetGrid.PrjCoordSys.CoordUnit;
                }
                string strUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unit);
                Point2Ds pnts = new Point2Ds();
                pnts.Add(points[points.Count - 2]);
                pnts.Add(points[points.Count - 1]);
                GeoLine lastLine = new GeoLine(pnts);
                // Surface distance of the last segment only, rounded to 4 decimal places.
                double distant = Math.Round(CalculationTerrain.ComputeSurfaceDistance(datasetGrid, lastLine), 4);
                m_textBoxFirst.Text = SpatialAnalystResources.String_CurrentLength + distant.ToString() + strUnit;
                // Width is estimated at 8 pixels per character plus 4; a 20-character text gives a
                // width of 164.
                m_textBoxFirst.Width = m_textBoxFirst.Text.Length * 8 + 4;
                m_textBoxFirst.Show();
                m_textBoxFirst.Focus();
                m_textBoxFirst.SelectAll();
                // The total box starts 20 pixels right of and below the cursor. If it would pass
                // the right edge it moves left by its width: with a control width of 800 and a
                // cursor at x 700, x becomes 720, and 720 + 164 exceeds 800, so x is set to 556.
                Point curPoint = m_mapControl.PointToClient(Cursor.Position);
                curPoint.X += g_TextBoxOffsetX;
                curPoint.Y += g_TextBoxOffsetY;
                if (curPoint.X + m_textBoxFirst.Width > m_mapControl.Width)
                {
                    curPoint.X = curPoint.X - this.m_textBoxFirst.Width;
                }
                // If the box would pass the bottom edge it is lifted by its height plus the
                // vertical offset, which places it above the cursor.
                if (curPoint.Y + m_textBoxFirst.Height > m_mapControl.Height)
                {
                    curPoint.Y = curPoint.Y - this.m_textBoxFirst.Height - g_TextBoxOffsetY;
                }
                // If the box would sit within one box height of the segment box's vertical
                // position, it is lifted by two heights so the two boxes do not overlap.
                if (Math.Abs(curPoint.Y - this.m_textBoxFirst.Bounds.Y) < m_textBoxFirst.Height)
                {
                    curPoint.Y = curPoint.Y - m_textBoxFirst.Height * 2;
                }
                this.m_textBoxSecond.Location = curPoint;
                // Total surface length of the whole tracked line, also stored in m_toltalLength.
                m_toltalLength = Math.Round(CalculationTerrain.ComputeSurfaceDistance(datasetGrid, e.Geometry as GeoLine), 4);
                m_textBoxSecond.Text = SpatialAnalystResources.String_TotalLength + m_toltalLength.ToString() + strUnit;
                m_textBoxSecond.Width = m_textBoxSecond.Text.Length * 8 + 4;
                m_textBoxSecond.Show();
                m_textBoxSecond.BringToFront();
                lastLine.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Both boxes are hidden and added to the control once each; the Contains checks keep
        /// repeated BenginMeasure calls on the same control from adding them again. They become
        /// visible only when SetDistantTextBox shows them.
        /// </summary>
        private void AddTextBoxsToMapCtrl()
        {
            try
            {
                m_textBoxFirst.Visible = false;
                if (!this.m_mapControl.Controls.Contains(this.m_textBoxFirst))
                {
                    this.m_mapControl.Controls.Add(this.m_textBoxFirst);
                }
                m_textBoxSecond.Visible = false;
                if (!this.m_mapControl.Controls.Contains(this.m_textBoxSecond))
                {
                    this.m_mapControl.Controls.Add(this.m_textBoxSecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Redraws a surface-distance label at the midpoint of each segment except the last param
        /// segments: 1 during tracking and 0 when drawing is finished. Every previous label is
        /// removed first, so the labels always match the current points.
        /// </summary>
        private void DrawDistanceText(Point2Ds points, int param, GeoLine geoLine, DatasetGrid datasetGrid)
        {
            try
            {
                Unit unit = Unit.Meter;
                if (m_datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    unit = m_datasetGrid.PrjCoordSys.CoordUnit;
                }
                string strUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unit);
                if (null == m_textTags)
                {
                    m_textTags = new List<string>();
                }
                this.RemoveMeasureTexts();
                for (int i = 1; i < points.Count - param; i++)
                {
                    string tag = m_textTagTitle + i.ToString();
                    if (!m_textTags.Contains(tag))
                    {
                        m_textTags.Add(tag);
                        Point2Ds pnts = new Point2Ds();
                        Point2D location = new Point2D();
                        double distance = 0.0;
                        // For segment i the points are i - 1 and i; with p1 (0, 0) and p2 (10, 4)
                        // the label sits at (5, 2) and is tagged with the prefix followed by the
                        // index.
                        Point2D p1 = points[i - 1];
                        Point2D p2 = points[i];
                        pnts.Add(p1);
                        pnts.Add(p2);
                        location = new Point2D((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                        GeoLine lastLine = new GeoLine(pnts);
                        distance = Math.Round(CalculationTerrain.ComputeSurfaceDistance(datasetGrid, lastLine), 4);
                        string strDistance = distance.ToString() + strUnit;
                        TextPart textPart = new TextPart(strDistance, location);
                        GeoText geoText = new GeoText(textPart);
                        // Converts the scaled font size to a map height, taking into account
                        // whether the text style has a fixed size.
                        double textH = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText.TextStyle.IsSizeFixed);
                        geoText.TextStyle.FontHeight = textH;
                        m_mapControl.Map.TrackingLayer.Add(geoText, tag);
                    }
                }
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Looks up each recorded tag with IndexOf before removing it, so indices shifted by
        /// earlier removals do not matter; the tag list is emptied even when some tags were no
        /// longer on the layer.
        /// </summary>
        private void RemoveMeasureTexts()
        {
            try
            {
                if (null != m_textTags)
                {
                    int iIndex;
                    foreach (string tempString in m_textTags)
                    {
                        iIndex = m_mapControl.Map.TrackingLayer.IndexOf(tempString);
                        if (iIndex > -1)
                        {
                            m_mapControl.Map.TrackingLayer.Remove(iIndex);
                        }
                    }
                    m_textTags.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds or removes the same six handlers on the map control and its parent form; removal
        /// works with new delegate instances because delegates with the same target and method
        /// compare equal. A missing parent form throws, which is logged, possibly after only some
        /// handlers have changed.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            try
            {
                if (register)
                {
                    this.m_mapControl.Tracking += new TrackingEventHandler(m_mapControl_Tracking);
                    this.m_mapControl.Tracked += new TrackedEventHandler(m_mapControl_Tracked);
                    this.m_mapControl.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
                    this.m_mapControl.ParentForm.KeyUp += new KeyEventHandler(ParentForm_KeyUp);
                    this.m_mapControl.ActionChanged += new ActionChangedEventHandler(m_mapControl_ActionChanged);
                    this.m_mapControl.MouseClick += new MouseEventHandler(m_mapControl_MouseClick);
                }
                else
                {
                    this.m_mapControl.Tracking -= new TrackingEventHandler(m_mapControl_Tracking);
                    this.m_mapControl.Tracked -= new TrackedEventHandler(m_mapControl_Tracked);
                    this.m_mapControl.ParentForm.FormClosing -= new FormClosingEventHandler(ParentForm_FormClosing);
                    this.m_mapControl.ParentForm.KeyUp -= new KeyEventHandler(ParentForm_KeyUp);
                    this.m_mapControl.ActionChanged -= new ActionChangedEventHandler(m_mapControl_ActionChanged);
                    this.m_mapControl.MouseClick -= new MouseEventHandler(m_mapControl_MouseClick);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Receives Escape because BenginMeasure sets KeyPreview on the active form. Escape ends
        /// the measurement and then clears the whole tracking layer, removing finished results as
        /// well.
        /// </summary>
        private void ParentForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Escape)
                {
                    EndMeasure(false);
                    this.m_mapControl.Map.TrackingLayer.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts only when the close has not been cancelled; afterwards the control counts as new,
        /// so later tracking-layer searches and action resets are skipped.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!e.Cancel)
                {
                    if (this.m_measureType != _MeasureType.None)
                    {
                        this.EndMeasure(false);
                    }
                    m_measureNewMap = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Every click puts the control back into Track mode. A right click after a zoom or pan
        /// restores the measure action; any other right click ends the measurement.
        /// </summary>
        private void m_mapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //统一这样操作是为了解决除了原窗口进行量算动作以外的其他窗口激活该tracking模式时出现的量算结束事件
                this.m_mapControl.TrackMode = TrackMode.Track;
                if (e.Button == MouseButtons.Right)
                {
                    if (this.m_inPan)
                    {
                        m_inPan = false;
                        ChangMapAction();
                    }
                    else
                    {
                        this.EndMeasure(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ignored while the middle button is held or when the previous action was ZoomIn.
        /// </summary>
        private void m_mapControl_ActionChanged(object sender, SuperMap.UI.ActionChangedEventArgs e)
        {
            try
            {
                if ((MouseButtons.Middle != Control.MouseButtons) && (e.OldAction != SuperMap.UI.Action.ZoomIn))
                {
                    // A switch to zoom or pan pauses the measurement: the boxes are hidden and the
                    // bracket removed, and m_inPan makes the next right click resume drawing.
                    if (e.NewAction == SuperMap.UI.Action.ZoomIn || e.NewAction == SuperMap.UI.Action.ZoomOut || e.NewAction == SuperMap.UI.Action.Pan || e.NewAction == SuperMap.UI.Action.ZoomPan)
                    {
                        this.m_inPan = true;
                        this.m_textBoxFirst.Visible = false;
                        this.m_textBoxSecond.Visible = false;
                        this.RemoveLineAssistant();
                    }
                    //在量算过程中，放大、缩小、漫游、放大漫游过程中如执行再次进行量算的操作
                    else if(m_inPan && e.NewAction == SuperMap.UI.Action.Select)
                    {
                        this.m_inPan =  false;
                    }
                    //对于最后一次执行完时执行其他的操作不进行量算的清除工作
                    else if (!this.m_inSetmeasure)
                    {
                        this.m_inPan = false;
                        this.EndMeasure(true);
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Forwards tracking progress by measurement type; Volume and None have no per-move
        /// handling.
        /// </summary>
        private void m_mapControl_Tracking(object sender, TrackingEventArgs e)
        {
            try
            {
                switch (this.m_measureType)
                {
                    case _MeasureType.Distance:
                        this.MeasureDistance(e);
                        break;
                    case _MeasureType.Area:
                        this.MeasureArea(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles the finished geometry. The whole tracking layer is cleared first, dropping the
        /// bracket and the live labels, and the finished geometry is added back under
        /// m_measureLineTag with a blue outline before the result is computed.
        /// </summary>
        private void m_mapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                Unit unit = Unit.Meter;
                if (m_datasetGrid.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    unit = m_datasetGrid.PrjCoordSys.CoordUnit;
                }
                this.m_mapControl.Parent.Cursor = Cursors.WaitCursor;
                this.m_mapControl.Map.TrackingLayer.Clear();
                string strResult = string.Empty;
                if (null != e.Geometry)
                {
                    if (e.Geometry.Style == null)
                    {
                        e.Geometry.Style = new GeoStyle();
                        e.Geometry.Style.LineWidth = 0.1;
                    }
                    e.Geometry.Style.FillSymbolID = 1;
                    e.Geometry.Style.LineColor = Color.Blue;
                    this.m_mapControl.Map.TrackingLayer.Add(e.Geometry, m_measureLineTag);
                    string strUnit = string.Empty;
                    if (m_measureType == _MeasureType.Distance)
                    {
                        // Distance: the total surface length is recomputed and every segment is
                        // labelled, including the last (param 0). A total above zero is reported
                        // as success, zero or less as failure.
                        SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(this.functionID);
                        m_toltalLength = Math.Round(CalculationTerrain.ComputeSurfaceDistance(m_datasetGrid, e.Geometry as GeoLine), 4);
                        strUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unit);
                        strResult = SpatialAnalystResources.String_TotalLength + m_toltalLength.ToString() + strUnit;
                        GeoLine geoLine = e.Geometry as GeoLine;
                        Point2Ds points = geoLine[0];
                        DrawDistanceText(points, 0, geoLine, m_datasetGrid);
                        if (m_toltalLength > 0)
                        {
                            Application.ActiveApplication.Output.Output(strResult);
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.functionID);
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceMeasure_Failed);
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(this.functionID);
                        }
                    }
                    else if (m_measureType == _MeasureType.Area)
                    {
                        // Area: the surface area over the grid is rounded to 4 decimals and
                        // written as a label at the region's inner point under the bare tag
                        // prefix, which is recorded so RemoveMeasureTexts can remove it.
                        SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(this.functionID);
                        strUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetAreaUnitName(unit);
                        GeoRegion geoRegion = e.Geometry as GeoRegion;
                        double totalArea = Math.Round(CalculationTerrain.ComputeSurfaceArea(m_datasetGrid, e.Geometry as GeoRegion), 4);
                        strResult = SpatialAnalystResources.String_TotalArea + totalArea.ToString() + strUnit;
                        TextPart textPart = new TextPart(strResult, geoRegion.InnerPoint);
                        GeoText geoText = new GeoText(textPart);
                        double textH = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText.TextStyle.IsSizeFixed);
                        geoText.TextStyle.FontHeight = textH;
                        if (null == m_textTags)
                        {
                            m_textTags = new List<string>();
                        }
                        m_textTags.Add(m_textTagTitle);
                        m_mapControl.Map.TrackingLayer.Add(geoText, m_textTagTitle);
                        if (totalArea > 0)
                        {
                            Application.ActiveApplication.Output.Output(strResult);
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.functionID);
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceMeasure_Failed);
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(this.functionID);
                        }
                    }
                    else if (m_measureType == _MeasureType.Volumn)
                    {
                        // EndMeasure runs before the dialog opens, so events are unhooked, the
                        // type becomes None and the control returns to selection; one volume is
                        // measured per BenginMeasure call.
                        this.EndMeasure(false);
                        GeoRegion geoRegion = e.Geometry as GeoRegion;
                        _FormSurfaceVolumnSetting surfaceVolumn = new _FormSurfaceVolumnSetting();
                        surfaceVolumn.Region = e.Geometry as GeoRegion;
                        surfaceVolumn.DatasetGrid = m_datasetGrid;
                        // Nothing is reported unless the dialog returns OK. A volume above zero is
                        // success; exactly zero is reported as a failure with the base-value note
                        // but without a FunctionFailed call; below zero is reported as failure.
                        if (surfaceVolumn.ShowDialog() == DialogResult.OK)
                        {
                            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(this.functionID);
                            strUnit = SuperMap.Desktop.CommonToolkit.UnitWrap.GetVolumnUnitName(unit);
                            strResult = SpatialAnalystResources.String_TotalVolumn + surfaceVolumn.Volumn + strUnit;
                            TextPart textPart = new TextPart(strResult, geoRegion.InnerPoint);
                            GeoText geoText = new GeoText(textPart);
                            double textH = CommonToolkit.FontWrap.FontSizeToMapHeight(g_TextFontHeight * 0.283, m_mapControl.Map, geoText.TextStyle.IsSizeFixed);
                            geoText.TextStyle.FontHeight = textH;
                            if (null == m_textTags)
                            {
                                m_textTags = new List<string>();
                            }
                            m_textTags.Add(m_textTagTitle);
                            m_mapControl.Map.TrackingLayer.Add(geoText, m_textTagTitle);
                            if (surfaceVolumn.Volumn > 0)
                            {
                                Application.ActiveApplication.Output.Output(strResult);
                                SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.functionID);
                            }
                            else if (surfaceVolumn.Volumn == 0)
                            {
                                strResult = SpatialAnalystResources.String_SurfaceMeasure_Failed + "\n";
                                strResult += SpatialAnalystResources.String_SurfaceMeasure_BaseValueGreaterThanAltitude;
                                Application.ActiveApplication.Output.Output(strResult);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceMeasure_Failed);
                                SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(this.functionID);
                            }
                        }
                    }
                }
                m_mapControl.Parent.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, the exception object is logged together with the
                // function ID.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.functionID);
            }
        }

        /// <summary>
        /// Order matters: text boxes and bracket go first while the control is still known,
        /// handlers are unhooked, and the type is set to None before ChangMapAction so it takes the
        /// selection branch. With isChangeAction true the user has already picked a new action and
        /// it is left unchanged.
        /// </summary>
        private void EndMeasure(bool  isChangeAction)
        {
            try
            {
                this.RemoveTextBoxsFromMapCtrl();
                this.RemoveLineAssistant();
                this.RegisterEvents(false);
                this.m_measureType = _MeasureType.None;
                this.m_toltalLength = 0;
                if (!isChangeAction)
                {
                    ChangMapAction();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes only the bracket object, found by its tag, and refreshes the tracking layer only
        /// when something was removed.
        /// </summary>
        private void RemoveLineAssistant()
        {
            try
            {
                int tarckingIndex = this.IndexOfTrackingObject();
                if (tarckingIndex >= 0)
                {
                    this.m_mapControl.Map.TrackingLayer.Remove(tarckingIndex);
                    m_mapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears both texts, then detaches the boxes from the control so they no longer draw over
        /// the map; AddTextBoxsToMapCtrl attaches them again on the next BenginMeasure.
        /// </summary>
        private void RemoveTextBoxsFromMapCtrl()
        {
            try
            {
                m_textBoxFirst.Text = string.Empty;
                m_textBoxSecond.Text = string.Empty;
                if (!m_measureNewMap || null!= m_mapControl)
                {
                    this.m_mapControl.Controls.Remove(this.m_textBoxFirst);
                    this.m_mapControl.Controls.Remove(this.m_textBoxSecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Callable from outside the class. Removes the recorded labels, then removes the finished
        /// measurement geometry by its tag or otherwise clears the whole tracking layer. Lookup
        /// exceptions are discarded without logging, and the refresh runs outside the try, so a
        /// null map control throws to the caller.
        /// </summary>
        internal void RemoveMeasureInfo()
        {
            this.RemoveMeasureTexts();
            try
            {
                int index = m_mapControl.Map.TrackingLayer.IndexOf(m_measureLineTag);
                if (index > 0)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                }
                else
                {
                    m_mapControl.Map.TrackingLayer.Clear();
                }
            }
            catch
            {
            }
            m_mapControl.Map.RefreshTrackingLayer();
        }
    }
}
