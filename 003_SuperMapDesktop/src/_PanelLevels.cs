/*
 * Draws a fixed 20-row table of scale levels and lets the user pick a contiguous range of rows
 * with the mouse. Row hit-areas are built once in the constructor and rebuilt on every resize,
 * because their width follows the control width. Mouse-down sets an anchor row and a start/end
 * pair. Dragging extends that range from the anchor. Mouse-up raises SelectedLevelsChanged.
 * Painting fills the selected rows first and then draws grid lines and text on top, so the
 * highlight never hides them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 比例尺选择控件类。
    /// </summary>
    /// <remarks>该类列出了多数常用的比例尺，可供用户选择</remarks>
    internal class _PanelLevels : Panel
    {
        // 记录比例尺选择区域的列表
        private List<Rectangle> m_levelRectangles;

        // 用户选择的起始比例尺级别
        private int m_startLevel;

        // 用户选择的结束比例尺级别
        private int m_endLevel;

        // 用户单击的比例尺级别
        private int m_currentClickLevel;

        /// <summary>
        /// 选中的比例尺改变事件。
        /// </summary>
        public event EventHandler SelectedLevelsChanged;

        #region 构造函数

        /// <summary>
        /// 比例尺选择控件类的构造函数。
        /// </summary>
        public _PanelLevels()
        {
            // Double buffering keeps the repeated Invalidate calls during a drag from flickering
            // the grid and text.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            m_levelRectangles = new List<Rectangle>();
            // All three indexes start at -1, so the public StartLevel and EndLevel report 0 until
            // the user or caller picks a row.
            m_startLevel = -1;
            m_endLevel = -1;
            m_currentClickLevel = -1;
            // Needs the current Width through BaseWidth, so a resize must rebuild the list; the
            // SizeChanged handler does this.
            InitializeLevelRectangles();
            this.Paint += new PaintEventHandler(_PanelLevels_Paint);
            this.MouseDown += new MouseEventHandler(_PanelLevels_MouseDown);
            this.MouseMove += new MouseEventHandler(_PanelLevels_MouseMove);
            this.MouseUp += new MouseEventHandler(_PanelLevels_MouseUp);
            this.SizeChanged += new EventHandler(_PanelLevels_SizeChanged);
        }

        /// <summary>
        /// 初始化比例尺的位置信息。
        /// </summary>
        private void InitializeLevelRectangles()
        {
            // Clearing first keeps the list at exactly 20 entries on every rebuild instead of
            // appending another 20 per resize.
            m_levelRectangles.Clear();
            for (int i = 0; i < 20; i++)
            {
                // The top 29 pixels hold the header, and each row is 22 pixels high. For example,
                // row i = 2 spans y 73 to 95, matching the horizontal lines DrawBorder draws.
                Rectangle rectangle = new Rectangle(0, 29 + 22 * i, BaseWidth, 22);
                m_levelRectangles.Add(rectangle);
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 比例尺选择面板的基础宽度。
        /// </summary>
        private int BaseWidth
        {
            get
            {
                // One less than Width because a GDI+ rectangle outline of width w covers w + 1
                // pixels; without it the right border would fall outside the client area.
                return this.Width - 1;
            }
        }

        /// <summary>
        /// 起始比例尺级别。
        /// </summary>
        public int StartLevel
        {
            get
            {
                // Converts the internal zero-based index to the one-based level shown in the first
                // column, so -1 (no selection) reads as 0.
                return m_startLevel + 1;
            }
            set
            {
                // Stores value - 1. Setting 5 stores 4 and highlights the fifth row. Paint indexes
                // the 20-entry list with this, so only values 1 to 20 map to a row.
                if (m_startLevel != value - 1)
                {
                    m_startLevel = value - 1;
                    // Keeps start <= end. Example: end 3 (level 4), set StartLevel to 8 → both
                    // become 7, a single row.
                    if (m_startLevel > m_endLevel)
                    {
                        m_endLevel = m_startLevel;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 结束比例尺级别。
        /// </summary>
        public int EndLevel
        {
            get
            {
                // Same one-based conversion as StartLevel.
                return m_endLevel + 1;
            }
            set
            {
                if (m_endLevel != value - 1)
                {
                    m_endLevel = value - 1;
                    // Mirror of the StartLevel rule: lowering the end below the start pulls the
                    // start down with it, so the range is never inverted.
                    if (m_endLevel < m_startLevel)
                    {
                        m_startLevel = m_endLevel;
                    }
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region 绘制比例尺

        /// <summary>
        /// 绘制比例尺选择面板的边框。
        /// </summary>
        /// <param name="graphics">绘图面版。</param>
        private void DrawBorder(Graphics graphics)
        {
            Pen pen = new Pen(Color.Gray, 1f);
            // Height 469 is the 29-pixel header plus 20 rows of 22 pixels, so the box encloses
            // exactly the rows in m_levelRectangles.
            Rectangle rect = new Rectangle(0, 0, BaseWidth, 469);
            
            // 绘制外边框
            graphics.DrawRectangle(pen, rect);
            
            // 绘制横线
            for (int i = 0; i < 20; i++)
            {
                // First line sits at y 29 under the header, then one at the top of each following
                // row. The bottom edge comes from the outer rectangle.
                graphics.DrawLine(pen, new Point(0, 29 + i * 22), new Point(BaseWidth, 29 + i * 22));
            }
            // Column splits at 1/6 and 4/6 of the width. With BaseWidth 300 the lines fall at 50
            // and 200, giving columns 50, 150 and 100 wide.
            graphics.DrawLine(pen, new Point(BaseWidth / 6, 0), new Point(BaseWidth / 6, 469));
            graphics.DrawLine(pen, new Point(BaseWidth * 4 / 6, 0), new Point(BaseWidth * 4 / 6, 469));
        }

        /// <summary>
        /// 绘制比例尺。
        /// </summary>
        /// <param name="graphics">绘图面版。</param>
        private void DrawString(Graphics graphics)
        {
            StringFormat format = new StringFormat();
            // Near alignment is used for the two scale columns; only the level number and the
            // headers are centred.
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            // NoWrap keeps each cell on its single 22-pixel line when the control is narrow; the
            // text is clipped rather than wrapped into the next row.
            format.FormatFlags |= StringFormatFlags.NoWrap;
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            centerFormat.FormatFlags |= StringFormatFlags.NoWrap;
            Rectangle scaleLevelHeaderRect = new Rectangle(0, 0, BaseWidth / 6, 29);
            graphics.DrawString(AutoMapMakingResources.String_ScaleLevel, this.Font, Brushes.Black, scaleLevelHeaderRect, centerFormat);
            Rectangle displayScaleHeaderRect = new Rectangle(BaseWidth / 6, 0, BaseWidth * 3 / 6, 29);
            graphics.DrawString(AutoMapMakingResources.String_DisplayScale, this.Font, Brushes.Black, displayScaleHeaderRect, centerFormat);
            // Taking the remainder as the width absorbs integer rounding. With BaseWidth 301, the
            // third column starts at 200 and is 101 wide, so it reaches the right border.
            Rectangle dataScaleHeaderRect = new Rectangle(BaseWidth * 4 / 6, 0, BaseWidth - BaseWidth * 4 / 6, 29);
            graphics.DrawString(AutoMapMakingResources.String_DataScale, this.Font, Brushes.Black, dataScaleHeaderRect, centerFormat);
            for (int i = 0; i < 20; i++)
            {
                // The same row geometry as m_levelRectangles, split into the three column cells.
                Rectangle levelRect = new Rectangle(0, 29 + i * 22, BaseWidth / 6, 22);
                Rectangle displayScaleRect = new Rectangle(BaseWidth / 6, 29 + i * 22, BaseWidth * 3 / 6, 22);
                Rectangle dataScaleRect = new Rectangle(BaseWidth * 4 / 6, 29 + i * 22, BaseWidth - BaseWidth * 4 / 6, 22);
                // Each iteration matches exactly one of the i == n blocks below, so every row gets
                // its level number, display scale and data-scale resource text.
                string level = string.Empty;
                string displayScale = string.Empty;
                string dataScale = string.Empty;
                if (i == 0)
                {
                    level = "1";
                    displayScale = "1:295,829,355.45";
                    // Several consecutive levels share one data-scale resource string. The third
                    // column therefore repeats the same text across a block of rows.
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 1)
                {
                    level = "2";
                    displayScale = "1:147,914,677.73";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 2)
                {
                    level = "3";
                    displayScale = "1:73,957,338.86";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 3)
                {
                    level = "4";
                    displayScale = "1:36,978,669.43";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 4)
                {
                    level = "5";
                    displayScale = "1:18,489,334.72";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 5)
                {
                    level = "6";
                    displayScale = "1:9,244,667.36";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 6)
                {
                    level = "7";
                    displayScale = "1:4,622,333.68";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 7)
                {
                    level = "8";
                    displayScale = "1:2,311,166.84";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 8)
                {
                    level = "9";
                    displayScale = "1:1,155,583.42";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 9)
                {
                    level = "10";
                    displayScale = "1:577,791.71";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S1000000;
                }
                if (i == 10)
                {
                    level = "11";
                    displayScale = "1:288,895.85";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S250000;
                }
                if (i == 11)
                {
                    level = "12";
                    displayScale = "1:144,447.93";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S250000;
                }
                if (i == 12)
                {
                    level = "13";
                    displayScale = "1:72,223.96";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S50000;
                }
                if (i == 13)
                {
                    level = "14";
                    displayScale = "1:36,111.98";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S50000;
                }
                if (i == 14)
                {
                    level = "15";
                    displayScale = "1:18,055.99";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S10000;
                }
                if (i == 15)
                {
                    level = "16";
                    displayScale = "1:9,028.00";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S10000;
                }
                if (i == 16)
                {
                    level = "17";
                    displayScale = "1:4,514.00";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S5000;
                }
                if (i == 17)
                {
                    level = "18";
                    displayScale = "1:2,257.00";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S2000;
                }
                if (i == 18)
                {
                    level = "19";
                    displayScale = "1:1,128.50";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S2000;
                }
                if (i == 19)
                {
                    level = "20";
                    displayScale = "1:564.25";
                    dataScale = AutoMapMakingResources.String_MappingDataScale_S500;
                }

                // Empty strings would only remain for an i outside 0..19, which the loop bound
                // does not produce.
                graphics.DrawString(level, this.Font, Brushes.Black, levelRect, centerFormat);
                graphics.DrawString(displayScale, this.Font, Brushes.Black, displayScaleRect, format);
                graphics.DrawString(dataScale, this.Font, Brushes.Black, dataScaleRect, format);
            }
        }

        /// <summary>
        /// 绘制选中的比例尺。
        /// </summary>
        /// <param name="graphics">绘图面版。</param>
        private void DrawSelectedLevels(Graphics graphics)
        {
            Brush brush = new SolidBrush(Color.FromArgb(255, 255, 185));
            // Only the start is tested, since the setters and mouse handlers keep end >= start
            // once a row is chosen.
            if (m_startLevel > -1)
            {
                // The upper bound is end + 1 because the end row is included. Start 2 and end 4
                // fill rows 2, 3 and 4.
                for (int i = m_startLevel; i < m_endLevel + 1; i++)
                {
                    Rectangle rect = m_levelRectangles[i];
                    graphics.FillRectangle(brush, rect);
                }
            }
        }

        #endregion

        #region 窗口和控件事件

        /// <summary>
        /// 尺寸改变事件。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">包含此事件数据的对象。</param>
        private void _PanelLevels_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the hit rectangles with the new BaseWidth, then invalidates so the grid
                // is redrawn at the new width.
                InitializeLevelRectangles();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                // Like every handler here, it writes the exception's stack trace to the
                // application output instead of letting it escape the event.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标抬起后发生。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">包含此事件数据的对象。</param>
        private void _PanelLevels_MouseUp(object sender, MouseEventArgs e)
        {
            // Raised on every mouse release, for any button and whether or not the range actually
            // changed. Listeners should read StartLevel and EndLevel instead of assuming a change.
            if (SelectedLevelsChanged != null)
            {
                SelectedLevelsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 鼠标移动时发生。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">包含此事件数据的对象。</param>
        private void _PanelLevels_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Drag-selection applies only with the left button down and no modifier keys. A
                // Shift or Control drag leaves the range set at mouse-down untouched.
                if (Control.MouseButtons == MouseButtons.Left && Control.ModifierKeys == Keys.None)
                {
                    // Resets to the anchor on every move, so dragging back toward the anchor
                    // shrinks the range instead of keeping the widest extent reached.
                    m_endLevel = m_startLevel = m_currentClickLevel;
                    int levelTag = -1;
                    foreach (Rectangle r in m_levelRectangles)
                    {
                        if (r.Contains(e.Location))
                        {
                            // Rows have distinct y positions, so IndexOf returns the row the
                            // pointer is over.
                            levelTag = m_levelRectangles.IndexOf(r);
                            break;
                        }
                    }
                    if (levelTag > -1)
                    {
                        // The hovered row becomes whichever end lies on its side of the anchor.
                        // Anchor 4 with hover 9 gives 4..9; with hover 2 it gives 2..4.
                        if (levelTag < m_currentClickLevel)
                        {
                            m_startLevel = levelTag;
                        }
                        else
                        {
                            m_endLevel = levelTag;
                        }
                        this.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标按键按下时发生。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">包含此事件数据的对象。</param>
        private void _PanelLevels_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button changes the selection; other buttons still reach MouseUp
                // and raise the event.
                if (e.Button == MouseButtons.Left)
                {
                    foreach (Rectangle r in m_levelRectangles)
                    {
                        if (r.Contains(e.Location))
                        {
                            // If the press hits no row, m_currentClickLevel keeps its previous
                            // value.
                            m_currentClickLevel = m_levelRectangles.IndexOf(r);
                            break;
                        }
                    }
                    if (m_currentClickLevel > -1)
                    {
                        // With Shift or Control alone, the existing range is extended instead of
                        // replaced.
                        if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)
                        {
                            // Clicking above the current start makes the old start the new end.
                            // Start 3 and end 7, then Shift-click row 1 → 1..3, so the rows below
                            // the old start are dropped. Clicking at or below the start sets only
                            // the end: Shift-click 5 gives 3..5.
                            if (m_currentClickLevel < m_startLevel)
                            {
                                m_endLevel = m_startLevel;
                                m_startLevel = m_currentClickLevel;
                            }
                            else
                            {
                                m_endLevel = m_currentClickLevel;
                            }
                        }
                        else
                        {
                            // A plain click selects just the pressed row, which also becomes the
                            // anchor for any drag that follows.
                            m_startLevel = m_endLevel = m_currentClickLevel;
                        }
                        this.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制比例尺选择面板。
        /// </summary>
        /// <param name="sender">触发此事件的对象。</param>
        /// <param name="e">包含此事件数据的对象。</param>
        private void _PanelLevels_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Order matters: the fill comes first so the border lines and text drawn after it
                // stay visible on top of the highlight.
                DrawSelectedLevels(e.Graphics);
                DrawBorder(e.Graphics);
                DrawString(e.Graphics);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        #endregion
    }
}
