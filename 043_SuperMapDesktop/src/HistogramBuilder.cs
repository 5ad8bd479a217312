/*
 * Draws a histogram of a HistogramAnalystResult into a PictureBox and shows the value range and
 * count of the bar under the mouse. The constructor fixes a 10-by-5 plot grid from the picture box
 * size. Update stores a result, lays out one bar rectangle per segment in that grid and calls
 * Draw. Draw paints axes, bars, an optional selection outline and an optional statistics table
 * into a new bitmap, then makes it the picture box image. Mouse moves redraw and then hit-test
 * bars by X; DrawGraph turns the selected segment into the text that SelectedInfo returns and the
 * tips panel shows. Most methods log exceptions to the application output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using Environment = System.Environment;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds the layout computed once at construction (m_drawRectangle, m_centerRange), the bar
    /// rectangles built by Update, and the hover state that the mouse handler writes and the
    /// drawing methods read.
    /// </summary>
    internal class HistogramBuilder
    {
        //y方向上的最大值
        private double m_maxY = 0;

        //创建直方图的画布
        private PictureBox m_pictureBox = null;

        //绘制在m_histogramPictureBox上的信息面板
        private UI.UserTipsControl m_infoPanel = null;

        //选中范围的起点
        private Point m_selectStart = Point.Empty;

        //选中范围的终点
        private Point m_selectEnd = Point.Empty;

        //记录绘图范围
        private Rectangle m_drawRectangle = Rectangle.Empty;

        //记录绘图时候坐标系的范围
        private Rectangle m_centerRange = Rectangle.Empty;

        //是否正在选择中
        private bool m_selecting = false;

        //记录每个值域（segmentinfo）对应的坐标范围
        private Dictionary<HistogramSegmentInfo, Rectangle> m_valueRectangles = new Dictionary<HistogramSegmentInfo, Rectangle>();

        //选中值域的信息
        private StringBuilder m_selectedInfo = null;

        //记录上次计算的结果
        private HistogramAnalystResult m_result = null;

        //记录是否显示统计信息
        private bool m_showStatisticInfo = false;

        //是否已经显示信息面板
        private bool m_showInfoPanel = false;

        /// <summary>
        /// Text for the hovered segment as last rebuilt by DrawGraph; empty before the first draw
        /// or when no selected segment has a positive count.
        /// </summary>
        public string SelectedInfo
        {
            get
            {
                string result = string.Empty;
                try
                {
                    if (m_selectedInfo != null)
                    {
                        result = m_selectedInfo.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }
        }

        /// <summary>
        /// Read by Draw to decide whether the statistics table is painted; Update also overwrites
        /// it.
        /// </summary>
        public bool ShowStatisticInfo
        {
            get
            {
                return m_showStatisticInfo;
            }
            set
            {
                m_showStatisticInfo = value;
            }
        }

        /// <summary>
        /// Set by the mouse handler's hit test and compared by DrawGraph to choose the highlighted
        /// bar; null when the cursor is over no bar.
        /// </summary>
        internal HistogramSegmentInfo SelectedSegmentInfo { get; set; }

        public HistogramBuilder(PictureBox pictureBox)
        {
            m_pictureBox = pictureBox;

            //创建提示信息
            m_infoPanel = new SuperMap.Desktop.UI.UserTipsControl(m_pictureBox);
            // DrawGraph opens and closes the panel itself through ShowToCursor and Close, tracked
            // by m_showInfoPanel.
            m_infoPanel.IsHideWhenTipsOut = false;

            // Called only here, so the plot area matches the picture box size at construction;
            // Update and Draw reuse it.
            InitializeGraphCenterRange(m_pictureBox);

            //添加画布绘制的事件响应函数
            m_pictureBox.MouseMove += new MouseEventHandler(m_pictureBox_MouseMove);
        }

        /// <summary>
        /// 初始化图形绘制范围
        /// </summary>
        /// <param name="pictureBox"></param>
        private void InitializeGraphCenterRange(PictureBox pictureBox)
        {
            try
            {
                // The bitmap built by Draw has this size, with the origin at the top-left corner
                // and Y growing downward.
                m_drawRectangle = new Rectangle(new Point(0, 0), pictureBox.Size);
                // Insets the axes by 45 pixels on the left and right and by 20 at the top and
                // bottom, which leaves room for tick labels, unit texts and axis arrows.
                this.m_centerRange = Rectangle.FromLTRB(m_drawRectangle.Left + this.GetLeftMargin(), m_drawRectangle.Top + this.GetTopMargin(), m_drawRectangle.Right - this.GetRightMargin(), m_drawRectangle.Bottom - this.GetBottomMargin());

                //坐标系绘制范围整理成10*5
                int colWidth = (int)Math.Floor(m_centerRange.Width * 0.1);
                // Width and height are floored to whole multiples of 10 columns and 5 rows, so
                // DrawStaff's integer grid steps end exactly on the right and top edges.
                int rowHeight = (int)Math.Floor(m_centerRange.Height * 0.2);
                // The trimmed range stays anchored at the bottom-left. Example: a 403x253 box
                // gives a 313x213 inset; colWidth 31 and rowHeight 42 shrink it to 310x210, and
                // Top moves from 20 to 23.
                this.m_centerRange = Rectangle.FromLTRB(m_centerRange.Left, m_centerRange.Bottom - rowHeight * 5, m_centerRange.Left + colWidth * 10, m_centerRange.Bottom);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 画布绘制的事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Start and end are both placed at the cursor, so any selection rectangle drawn
                // from them has zero area.
                m_selectStart = e.Location;
                m_selectEnd = e.Location;
                // Draw runs before the hit test below, so the highlight and the info text it
                // builds use the segment chosen on the previous move; SelectedInfo, read at the
                // end, returns that text.
                this.Draw();

                // Cleared first so that a cursor outside every bar leaves no selection.
                this.SelectedSegmentInfo = null;

                if (this.m_result != null && this.m_result.SegmentInfos != null)
                {
                    Rectangle valueRectangle;
                    for (int i = 0; i < this.m_result.SegmentInfos.Length; i++)
                    {
                        // Only X is tested, so a cursor anywhere above or below a bar's column
                        // selects that bar.
                        valueRectangle = m_valueRectangles[this.m_result.SegmentInfos[i]];
                        if (valueRectangle.X < e.Location.X)
                        {
                            // Both bounds are strict and the first match wins, so a cursor exactly
                            // on a bar's left or right edge pixel does not select that bar.
                            if (valueRectangle.X + valueRectangle.Width > e.Location.X)
                            {
                                this.SelectedSegmentInfo = this.m_result.SegmentInfos[i];
                                break;
                            }
                        }
                    }
                }

                m_infoPanel.Text = SelectedInfo;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 外部调用，更新直方图
        /// </summary>
        /// <param name="result">直方图分析结果</param>
        /// <param name="showStatisticInfo">是否显示统计信息</param>
        internal void Update(HistogramAnalystResult result, bool showStatisticInfo)
        {
            // Stored even when null; Draw then draws nothing and the picture box keeps its
            // previous image.
            this.m_result = result;
            this.m_showStatisticInfo = showStatisticInfo;

            if (result != null)
            {
                // Rectangles are rebuilt only for a non-null result; after a null one, the old
                // rectangles stay but nothing reads them while m_result is null.
                m_valueRectangles.Clear();

                if (result.SegmentInfos != null && result.SegmentInfos.Length > 0)
                {
                    HistogramSegmentInfo[] segmentInfos = result.SegmentInfos;

                    //获取Y方向上的最大值，按整数算
                    m_maxY = result.SegmentInfos.Select(info => info.Count).Max();

                    //左上角为0,0往右下方作标增大

                    int segmentValue = (int)Math.Ceiling(m_maxY * 0.2);
                    // Rounds the Y axis up to five equal integer steps, matching the labels
                    // DrawStaff derives from m_maxY. Example: a largest count of 23 gives a step
                    // of ceil(4.6)=5 and an axis top of 25.
                    int maxY = segmentValue * 5;

                    int left = 0;
                    int top = 0;
                    int right = 0;
                    int bottom = 0;

                    //首先计算每列对应的横坐标范围
                    double colWidth = (double)(m_centerRange.Width - 1) / (double)segmentInfos.Length;
                    //----------
                    //纵坐标计算方法：
                    //      m_centerRange.Bottom-1-segminfo.Count*m_centerRange.Height/maxY
                    //----------
                    for (int i = 0; i < segmentInfos.Length; i++)
                    {
                        // The column width is (Width-1)/n as a double; each left edge is
                        // i*colWidth rounded up, offset 1 past the Y axis. Example: width 310 and
                        // 10 segments give colWidth 30.9, so segment 3 starts at Left+1+93 and is
                        // 30 pixels wide.
                        left = m_centerRange.Left + 1 + (int)Math.Ceiling(i * colWidth);
                        right = left + (int)Math.Floor(colWidth);
                        // Bars stand one pixel above the X axis line.
                        bottom = m_centerRange.Bottom - 1;
                        // The operands are integers, so the height is truncated; when every count
                        // is 0, maxY is 0 and bars get zero height instead of dividing by zero.
                        // Example: count 23, Height 210 and maxY 25 give 4830/25 = 193 pixels.
                        top = bottom - (maxY > 0 ? (int)(segmentInfos[i].Count * m_centerRange.Height / maxY) : 0);
                        // Keyed by the segment instances themselves, which the hit test and
                        // DrawGraph use to look them up again.
                        this.m_valueRectangles[segmentInfos[i]] = Rectangle.FromLTRB(left, top, right, bottom);
                    }
                }
                else
                {
                    //结果为空时，保持取中值的中线的直方图显示
                    m_maxY = 0;
                }
            }

            // Draw also rebuilds SelectedInfo from the current SelectedSegmentInfo.
            this.Draw();
        }

        /// <summary>
        /// 坐标轴上顶点偏移
        /// </summary>
        /// <returns></returns>
        private int GetTopMargin()
        {
            return 20;
        }

        /// <summary>
        /// 坐标轴下顶点偏移
        /// </summary>
        /// <returns></returns>
        private int GetBottomMargin()
        {
            return 20;
        }

        /// <summary>
        /// 坐标轴左顶点偏移
        /// </summary>
        /// <returns></returns>
        private int GetLeftMargin()
        {
            // The 45-pixel side margins hold the Y tick labels drawn left of the axis and the X
            // unit text drawn right of the arrow.
            return 45;
        }

        /// <summary>
        /// 坐标轴右顶点偏移
        /// </summary>
        /// <returns></returns>
        private int GetRightMargin()
        {
            return 45;
        }

        /// <summary>
        /// 绘制坐标轴
        /// </summary>
        /// <returns></returns>
        public bool Draw()
        {
            // Returns true only when a bitmap was drawn and assigned; a missing picture box or a
            // null or empty result returns false and leaves the image untouched.
            bool result = false;

            try
            {
                //如果m_pictureBox为空，则Graphics为空，
                if (m_pictureBox != null && m_result != null && m_result.SegmentInfos != null && m_result.SegmentInfos.Length > 0)
                {
                    // A new bitmap is made on each call; the picture box shows the one assigned
                    // last.
                    Bitmap bitMap = new Bitmap(m_drawRectangle.Width, m_drawRectangle.Height);
                    Graphics graphic = Graphics.FromImage(bitMap);

                    // Order matters: grid and axes first, bars over them, then the selection
                    // outline and the semi-transparent statistics table on top.
                    this.DrawStaff(graphic);
                    this.DrawGraph(graphic);
                    this.DrawSelectingRectangle(graphic);

                    if (this.ShowStatisticInfo)
                    {
                        this.DrawStatisticInfo(graphic);
                    }
                    m_pictureBox.Image = bitMap;
                    result = true;

                    if (graphic != null)
                    {
                        graphic.Dispose();
                        graphic = null;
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
        /// Y轴一个刻度：自动计算，保证Y轴最大刻度不小于Y方向上的最大值
        /// X轴分为十个刻度
        /// </summary>
        private void DrawStaff(Graphics graphics)
        {
            try
            {
                // Recomputes the grid steps from InitializeGraphCenterRange; because the range was
                // already trimmed, 10 columns and 5 rows land exactly on its edges.
                int colWidth = (int)Math.Floor(m_centerRange.Width * 0.1);
                int rowHeight = (int)Math.Floor(m_centerRange.Height * 0.2);

                Pen pen1 = new Pen(Color.Black);
                pen1.StartCap = System.Drawing.Drawing2D.LineCap.Flat;
                pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                Pen pen2 = new Pen(Color.DarkGray);
                pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                float fontSize = 9;
                // The default label font is the owning form's font family at 9 points; a custom
                // inner-area theme replaces the font, text height and brush below.
                Font font = new Font(this.m_pictureBox.FindForm().Font.Name, fontSize, FontStyle.Regular);
                string scaleShowInfomation = string.Empty;

                // The 9-point size serves as the text height in pixels; the custom-theme branch
                // measures the height instead.
                Size scaleShowInfomationSize = new Size(0, (int)(fontSize));
                Brush scaleShowInfomationBrush = Brushes.Black;

                if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == SuperMap.Desktop.UI.InnerAreaStyleType.Custom)
                {
                    font = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                    scaleShowInfomationSize = new Size(0, (int)graphics.MeasureString("text", font).Height);
                    scaleShowInfomationBrush = new SolidBrush(Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor);
                }

                Point startPoint = new Point();
                Point endPoint = new Point();

                // Ticks run from MinValue in ten steps of (MaxValue-MinValue)/10, each rounded to
                // GlobalParameters.DecimalPlaces. Example: 0 to 1 with 2 places gives 0, 0.1, …,
                // 1. Because the step is rounded, 0 to 1.234 gives a step of 0.12 and a last label
                // of 1.2.
                double beginValue = Math.Round(m_result.MinValue, GlobalParameters.DecimalPlaces);
                double steps = Math.Round((m_result.MaxValue - m_result.MinValue) * 0.1, GlobalParameters.DecimalPlaces);

                startPoint.Y = m_centerRange.Bottom;
                endPoint.Y = m_centerRange.Bottom + 2;
                // Eleven ticks, i = 0..10, so the last one falls on m_centerRange.Right. Tick 0 is
                // the solid Y axis, extended 10 pixels above the plot with an arrow; the rest are
                // dashed grid lines.
                for (int i = 0; i < 11; i++)
                {
                    startPoint.X = m_centerRange.Left + i * colWidth;

                    if (i == 0)
                    {
                        graphics.DrawLine(pen1, new Point(startPoint.X, m_centerRange.Bottom), new Point(startPoint.X, m_centerRange.Top - 10));
                    }
                    else
                    {
                        graphics.DrawLine(pen2, new Point(startPoint.X, m_centerRange.Bottom), new Point(startPoint.X, m_centerRange.Top));
                    }

                    scaleShowInfomation = string.Format("{0}", Math.Round(beginValue + i * steps, GlobalParameters.DecimalPlaces));
                    if (scaleShowInfomation.Contains("."))
                    {
                        // Strips trailing zeros and then a bare point, e.g. "2.50" becomes "2.5"
                        // and "3.00" becomes "3"; the Contains check keeps integers such as "100"
                        // from losing their zeros.
                        scaleShowInfomation = scaleShowInfomation.TrimEnd('0').TrimEnd('.');
                    }

                    scaleShowInfomationSize.Width = graphics.MeasureString(scaleShowInfomation, font).ToSize().Width;

                    // Centres the label on its tick; endPoint.Y stays at Bottom+2, so labels hang
                    // just under the X axis.
                    startPoint.X -= scaleShowInfomationSize.Width / 2;
                    endPoint.X = startPoint.X;
                    graphics.DrawString(scaleShowInfomation, font, scaleShowInfomationBrush, endPoint);
                }

                // Same step as Update's segmentValue, so the labels 0..5*valueStep match the bar
                // heights; with m_maxY 23 they read 0, 5, …, 25.
                int valueStep = (int)Math.Ceiling(m_maxY * 0.2);

                for (int i = 0; i < 6; i++)
                {
                    startPoint.Y = m_centerRange.Bottom - i * rowHeight;

                    if (i == 0)
                    {
                        // Row 0 is the solid X axis, extended 10 pixels past the right edge with
                        // an arrow.
                        graphics.DrawLine(pen1, new Point(m_centerRange.Left, startPoint.Y), new Point(m_centerRange.Right + 10, startPoint.Y));
                    }
                    else
                    {
                        graphics.DrawLine(pen2, new Point(m_centerRange.Left, startPoint.Y), new Point(m_centerRange.Right, startPoint.Y));
                    }

                    scaleShowInfomation = string.Format("{0}", i * valueStep);

                    scaleShowInfomationSize.Width = graphics.MeasureString(scaleShowInfomation, font).ToSize().Width;

                    // Right-aligns the label against the Y axis.
                    startPoint.X = m_centerRange.Left - scaleShowInfomationSize.Width;
                    startPoint.Y -= scaleShowInfomationSize.Height / 2;

                    endPoint.X = startPoint.X;
                    // The two half-height shifts put the label's top one text height above its
                    // grid line, so the number sits just above the line.
                    endPoint.Y = startPoint.Y - scaleShowInfomationSize.Height / 2;
                    graphics.DrawString(scaleShowInfomation, font, scaleShowInfomationBrush, endPoint);
                }

                // The X unit text goes at the arrow tip on the right, raised one text height; the
                // Y unit text below is centred over the Y axis at the top of the bitmap.
                scaleShowInfomation = SuperMap.Desktop.Properties.SpatialAnalystResources.String_CoordinateX_Unit;
                startPoint.X = m_centerRange.Right + 10;
                startPoint.Y = m_centerRange.Bottom;
                endPoint.X = startPoint.X;
                endPoint.Y = startPoint.Y - scaleShowInfomationSize.Height;
                graphics.DrawString(scaleShowInfomation, font, scaleShowInfomationBrush, endPoint);

                scaleShowInfomation = SuperMap.Desktop.Properties.SpatialAnalystResources.String_CoordinateY_Unit;
                startPoint.X = m_centerRange.Left - graphics.MeasureString(scaleShowInfomation, font).ToSize().Width / 2;
                startPoint.Y = m_drawRectangle.Top;
                endPoint.X = startPoint.X;
                endPoint.Y = startPoint.Y;
                graphics.DrawString(scaleShowInfomation, font, scaleShowInfomationBrush, endPoint);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 绘制函数

        /// <summary>
        /// 绘制直方图
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawGraph(Graphics graphics)
        {
            try
            {
                //使用默认颜色：金黄
                Brush normalBrush = Brushes.Gold;
                Pen graphBackgroudPen = new Pen(Color.DarkGray);

                HistogramSegmentInfo segmentInfo = null;
                //统计选中的总值域个数
                int selectCount = 0;
                //统计并显示最大最小值
                double maxValue = Double.MaxValue;
                // Despite their names, maxValue ends as the smallest MinValue and minValue as the
                // largest MaxValue of the selected segments; the appends below print them under
                // the MinValue and MaxValue texts respectively. With a single SelectedSegmentInfo
                // these are just that segment's own bounds.
                double minValue = double.MinValue;

                if (m_result != null && m_result.SegmentInfos != null)
                {
                    for (int i = 0; i < m_result.SegmentInfos.Length; i++)
                    {
                        segmentInfo = m_result.SegmentInfos[i];
                        // Reset for each bar so that only the selected segment turns SkyBlue.
                        normalBrush = Brushes.Gold;
                        //当前选中
                        if (segmentInfo == this.SelectedSegmentInfo)
                        {
                            //高亮选中值域
                            normalBrush = Brushes.SkyBlue;
                            selectCount += segmentInfo.Count;
                            if (maxValue > segmentInfo.MinValue)
                            {
                                maxValue = segmentInfo.MinValue;
                            }
                            if (minValue < segmentInfo.MaxValue)
                            {
                                minValue = segmentInfo.MaxValue;
                            }
                        }

                        // Each bar is filled and then outlined in dark gray.
                        graphics.FillRectangle(normalBrush, m_valueRectangles[segmentInfo]);
                        graphics.DrawRectangle(graphBackgroudPen, m_valueRectangles[segmentInfo]);
                    }
                }

                //选中的总数
                m_selectedInfo = new StringBuilder();
                // The builder is replaced on every draw, so SelectedInfo is empty unless a
                // selected segment has a positive count; a selected bar whose count is 0 also
                // hides the panel.
                if (selectCount > 0)
                {
                    //显示信息
                    //显示选中的个数、最大值最小值（Count=27,MaxValue=0.778,MinValue=0.242）
                    if (!this.m_showInfoPanel)
                    {
                        // m_showInfoPanel limits ShowToCursor to one call per selection and Close
                        // to one call per deselection.
                        this.m_showInfoPanel = true;
                        this.m_infoPanel.ShowToCursor();
                    }

                    // Only point and grid datasets get a count line; for other dataset types the
                    // text starts with the line break.
                    if (m_result.Dataset.Type == DatasetType.Point)
                    {
                        m_selectedInfo.Append(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_GeometryCount, selectCount));
                    }
                    else if (m_result.Dataset.Type == DatasetType.Grid)
                    {
                        m_selectedInfo.Append(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_CellCount, selectCount));
                    }

                    m_selectedInfo.Append(Environment.NewLine);
                    //估测值：此处需要估测，因为分段信息只能得到它的最大最小值，但是具体的几何对象不可能都存在与该范围之内
                    m_selectedInfo.Append(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MinValue, GetDoubleValueString(maxValue)));
                    m_selectedInfo.Append(Environment.NewLine);
                    m_selectedInfo.Append(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MaxValue, GetDoubleValueString(minValue)));
                }
                else
                {
                    //隐藏信息面板
                    if (this.m_showInfoPanel)
                    {
                        this.m_showInfoPanel = false;
                        this.m_infoPanel.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制正在选择中的范围
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawSelectingRectangle(Graphics graphics)
        {
            try
            {
                if (this.m_selecting)
                {
                    Pen pen = new Pen(System.Drawing.Color.Blue);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    graphics.DrawRectangle(pen, this.GetCurrentSelectRectangle());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回当前选中的区域
        /// </summary>
        /// <returns></returns>
        private Rectangle GetCurrentSelectRectangle()
        {
            Rectangle result = Rectangle.Empty;
            try
            {
                int temp = 0;
                int left = m_selectStart.X;
                int right = m_selectEnd.X;

                if (left > right)
                {
                    temp = left;
                    left = right;
                    right = temp;
                }

                int top = m_selectStart.Y;
                int bottom = m_selectEnd.Y;

                if (top > bottom)
                {
                    temp = top;
                    top = bottom;
                    bottom = temp;
                }
                result = Rectangle.FromLTRB(left, top, right, bottom);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 绘制5*2表格，显示统计信息
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawStatisticInfo(Graphics graphics)
        {
            try
            {
                if (m_result != null)
                {
                    // The table is 5 rows by 2 columns: statisticTexts[0..4] fill the left column, statisticTexts[5..9]
                    // the right.
                    string[] statisticTexts = new string[10];
                    // Each value is formatted with a leading space; the count cell shows Sum.
                    statisticTexts[0] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_Count, " " + m_result.Sum);
                    statisticTexts[1] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MinValue, " " + GetDoubleValueString(m_result.MinValue));
                    statisticTexts[2] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MaxValue, " " + GetDoubleValueString(m_result.MaxValue));
                    statisticTexts[3] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_MeanValue, " " + GetDoubleValueString(m_result.Average));
                    statisticTexts[4] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_StdDev, " " + GetDoubleValueString(m_result.StdDev));
                    statisticTexts[5] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_Skewness, " " + GetDoubleValueString(m_result.Skewness));
                    statisticTexts[6] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_Kurtosis, " " + GetDoubleValueString(m_result.Kurtosis));
                    statisticTexts[7] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_FirstQuartile, " " + GetDoubleValueString(m_result.FirstQuartile));
                    statisticTexts[8] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_Median, " " + GetDoubleValueString(m_result.Median));
                    statisticTexts[9] = string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_ThirdQuartile, " " + GetDoubleValueString(m_result.ThirdQuartile));

                    Font systemFont = (Application.ActiveApplication.MainForm as Form).Font;
                    float headerFontSize = 9;
                    // The default cell text box is 120x9; with a custom theme its height is the
                    // measured text height h and its width 75*h/8, so h 16 gives 150.
                    Size headerSize = new Size(120, (int)(headerFontSize));
                    Font headerFont = new Font(systemFont.Name, headerFontSize, FontStyle.Regular);
                    Brush headerForeBrush = Brushes.Black;

                    if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == SuperMap.Desktop.UI.InnerAreaStyleType.Custom)
                    {
                        headerFont = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                        headerFontSize = graphics.MeasureString("Text", headerFont).Height;
                        headerSize = new Size((int)(75.0 * (headerFontSize / 8f)), (int)headerFontSize);
                        headerForeBrush = new SolidBrush(Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor);
                    }

                    // Padding scales with text height: the default h of 9 gives marginX 9, marginY
                    // 2, and cells 138 wide and 19 high (2*2+9+6), so the table is 276x95.
                    int marginX = (int)headerFontSize;
                    int marginY = (int)(headerFontSize / 4.0);
                    int cellWidth = marginX * 2 + headerSize.Width;
                    int cellHeight = marginY * 2 + headerSize.Height + 6;
                    // The table hangs from the top-right corner of the plot and extends left and
                    // down, over the area where the tallest bars are drawn.
                    int right = m_centerRange.Right;
                    int left = right - cellWidth * 2;
                    int top = m_centerRange.Top;
                    int bottom = top + cellHeight * 5;

                    // An alpha of 160 out of 255 lets bars and grid lines show through the table
                    // background.
                    SolidBrush brush = new SolidBrush(Color.FromArgb(160, Color.White));
                    graphics.FillRectangle(brush, Rectangle.FromLTRB(left, top, right, bottom));

                    Pen graphBackgroudPen = new Pen(Color.Black);
                    // Six horizontal lines bound the five rows, and the three vertical lines below
                    // bound the two columns.
                    for (int i = 0; i < 6; i++)
                    {
                        graphics.DrawLine(graphBackgroudPen, new Point(left, top + i * cellHeight), new Point(right, top + i * cellHeight));
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        graphics.DrawLine(graphBackgroudPen, new Point((left + i * cellWidth), top), new Point((left + i * cellWidth), bottom));
                    }

                    for (int i = 0; i < 5; i++)
                    {
                        // Text starts marginX in from the cell's left edge and 3 pixels below its
                        // top line.
                        graphics.DrawString(statisticTexts[i], headerFont, headerForeBrush, new Point(left + marginX, top + i * cellHeight + 3));
                        graphics.DrawString(statisticTexts[i + 5], headerFont, headerForeBrush, new Point(left + marginX + cellWidth, top + i * cellHeight + 3));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private string GetDoubleValueString(double doubleValue)
        {
            string result = string.Empty;
            try
            {
                // Rounds to GlobalParameters.DecimalPlaces, then trims zeros only when a '.' is
                // present, so 0.7780 with 3 places gives "0.778" while 100 stays "100". After an
                // exception is logged, the empty string is returned.
                doubleValue = Math.Round(doubleValue, GlobalParameters.DecimalPlaces);
                result = string.Format("{0}", doubleValue);
                if (result.Contains("."))
                {
                    result = result.TrimEnd('0').TrimEnd('.');
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion
    }
}
