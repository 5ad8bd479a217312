/*
 * Shows a dialog with a histogram of a grid dataset's cell values and summary statistics. Setting
 * DatasetGrid runs Reset, which computes basic statistics through StatisticsAnalyst and counts
 * every cell that is not NoValue into 256 equal-width bins between the minimum and maximum.
 * RefreshGraph then draws a dashed grid, axis labels and one vertical line per bin into a new
 * bitmap for the picture box. Load sets the localized texts and draws once, so a dataset assigned
 * after Load is shown only after another RefreshGraph call. Reset, RefreshGraph and the mouse
 * handler share the bin counts, min, max and plot rectangle, all with the same inset of 50 left,
 * 10 top, 20 right and 30 bottom.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.ComponentModel.Design;

using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	// 现在这个窗口没有地方使用，留着也没意义，可是调试修改难度较大，前端窗口还有依赖，遂保留，权当以后参考：如何定义窗口 
   [SmartOutlineStyle(SmartOutlineStyle.BackBoarder)]
    partial class _FormBasicStatisticsGraphHistogram : UIForm
    {
        #region 变量定义
        private DatasetGrid m_dataset;
        private int m_graphCount;
        /// <summary>
        /// Cell count per bin, indexed 0 to m_graphCount-1. Reset clears and refills it, and
        /// RefreshGraph and the mouse handler only read it.
        /// </summary>
        private int[] m_valueCounts;
        /// <summary>
        /// Largest bin count. RefreshGraph draws the histogram only when this is above zero, so an
        /// empty or constant-valued grid gets the fallback text.
        /// </summary>
        private int m_countMax;
        /// <summary>
        /// Full picture box area, taken once here from its designer size of 420x360. The plot area
        /// used elsewhere is this rectangle with the shared inset applied.
        /// </summary>
        private Rectangle m_drawRectangle;

        /// <summary>
        /// Statistics range copied in Reset, used for x-axis labels and for each hovered bin's
        /// value range.
        /// </summary>
        private double m_minValue;
        private double m_maxValue;
        #endregion

        public _FormBasicStatisticsGraphHistogram()
        {
            this.InitializeComponent();
            // Bin count, fixed before the array is sized. Changing it later would leave
            // m_valueCounts the wrong length.
            this.m_graphCount = 256;
            this.m_valueCounts = new int[this.m_graphCount];
            this.m_countMax = 0;

            this.m_drawRectangle = Rectangle.FromLTRB(0, 0, this.m_pictureBoxGraph.Size.Width, this.m_pictureBoxGraph.Size.Height);

            this.Load += new EventHandler(_FormBasicStatisticsGraphHistogram_Load);
            this.m_pictureBoxGraph.MouseMove += new MouseEventHandler(m_pictureBoxGraph_MouseMove);
        }

        #region directive 控件事件
        private void m_pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Must match the plot rectangle in RefreshGraph. With the 420x360 box it spans x
                // 50 to 400 and y 10 to 330, so it is 350 wide.
                Rectangle redrawRectangle = Rectangle.FromLTRB(this.m_drawRectangle.Left + 50, this.m_drawRectangle.Top + 10, this.m_drawRectangle.Right - 20, this.m_drawRectangle.Bottom - 30);
                if (redrawRectangle.Contains(e.Location) == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    this.Cursor = Cursors.Cross;
                }
                // Maps the cursor to a bin by its share of the plot width. For example x = 225
                // gives round(175 / 350 * 256) = 128. Rounding can reach 256 near the right edge,
                // hence the check below.
                int index = (int)Math.Round(((double)(e.Location.X - redrawRectangle.Left) / (double)redrawRectangle.Width) * m_graphCount);
                if (index < this.m_graphCount)
                {
                    this.m_textBoxSubCount.Text = this.m_valueCounts[index].ToString(CultureInfo.CurrentCulture);
                    // Bin bounds are min + index * width and min + (index + 1) * width, with width
                    // = (max - min) / 256. For min 0 and max 256, bin 10 shows 10 to 11.
                    this.m_textBoxCurrentMinValue.Value = this.m_minValue + index * ((this.m_maxValue - this.m_minValue) / this.m_graphCount);
                    this.m_textBoxCurrentMaxValue.Value = this.m_minValue + (index + 1) * ((this.m_maxValue - this.m_minValue) / this.m_graphCount);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void _FormBasicStatisticsGraphHistogram_Load(object sender, EventArgs e)
        {
            // Resources are applied before drawing so the fallback text and labels use the final
            // form state.
            this.InitializeResources();
			RefreshGraph();
        }
		#endregion

		#region 属性

        /// <summary>
        /// 获取或设置创建直方图分析的栅格数据集
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.m_dataset;
            }
            set
            {
                // Only a different object triggers Reset. Assigning the same dataset again does
                // not recompute, even if its cells have changed.
                if (!object.ReferenceEquals(this.m_dataset,value))
                {
                    this.m_dataset = value;
                    this.Reset();
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 刷新直方图
        /// </summary>
        public void RefreshGraph()
        {
            this.Cursor = Cursors.WaitCursor;
            Graphics g = null;
            try
            {
                // A new bitmap the size of the picture box is drawn off-screen each time and then
                // assigned as the image.
                Bitmap bitMap = new Bitmap(this.m_pictureBoxGraph.Size.Width, this.m_pictureBoxGraph.Size.Height);
                g = Graphics.FromImage(bitMap);
                if (this.m_dataset != null && this.m_countMax > 0)
                {
                    Pen penHid = new Pen(Brushes.DarkGray);
                    penHid.DashStyle = DashStyle.Dash;

                    int rowCount = 10;
                    int colCount = 10;
                    Rectangle redrawRectangle = Rectangle.FromLTRB(this.m_drawRectangle.Left + 50, this.m_drawRectangle.Top + 10, this.m_drawRectangle.Right - 20, this.m_drawRectangle.Bottom - 30);
                    // With a 350x320 plot area and 10 divisions this gives rowHeight 32 and
                    // colWidth 35. Integer division drops any remainder, so the last grid line can
                    // fall short of the plot edge.
                    int rowHeight = redrawRectangle.Height / rowCount;
                    int colWidth = redrawRectangle.Width / colCount;

                    float fontSize = 9;
                    Font textFont = new Font(this.Font.Name, fontSize, FontStyle.Regular);
                    string textString = string.Empty;
                    Size textSize = new Size(0, (int)fontSize);
                    Brush foreBrush = Brushes.Black;
                    // When the main form uses the flat inner-area style, the labels take the
                    // theme's font and fore color and their height is measured, instead of the
                    // fixed 9-point black text.
                    if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.FormFlat)
                    {
                        textFont = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                        textSize = new Size(0, (int)g.MeasureString("text", textFont).Height);
                        foreBrush = new SolidBrush(Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor);
                    }

                    Point textPoint = new Point();
                    // The first x label is the minimum cut down to five decimals. The step is a
                    // tenth of the range rounded up to five decimals, so the last label at i = 10
                    // is at least the maximum.
                    double xValue = Math.Floor(this.m_minValue * 100000) * 0.00001;
                    double xGapValue = Math.Ceiling((this.m_maxValue - this.m_minValue) * 0.1 * 100000) * 0.00001;
                    textPoint.Y = redrawRectangle.Bottom + 2;
                    for (int i = 0; i <= rowCount; i++)
                    {
                        g.DrawLine(penHid, redrawRectangle.Left, redrawRectangle.Bottom - i * rowHeight, redrawRectangle.Right, redrawRectangle.Bottom - i * rowHeight);
                        // The loop runs over rows, but rowCount equals colCount, so i * colWidth
                        // places a value label under every second vertical grid line, from 0
                        // through 10.
                        if (i % 2 == 0)
                        {
                            textPoint.X = redrawRectangle.Left + i * colWidth;
                            textString = string.Format("{0}", xValue + (i * xGapValue));
                            if (textString.Contains("."))
                            {
                                // Trailing zeros are trimmed only when the text has a decimal
                                // point, so integer labels such as 100 keep their zeros.
                                textString = textString.TrimEnd(new char[] { '0' });
                            }
                            textSize.Width = g.MeasureString(textString, textFont).ToSize().Width;
                            textPoint.X -= textSize.Width / 2;
                            g.DrawString(textString, textFont, foreBrush, textPoint);
                        }
                    }

                    int yMaxValue = this.m_countMax;
                    // This works out to ceil(countMax / 10). For countMax 123 the step is 13, so
                    // the top label is 130, at or above the tallest bar.
                    double yGapValue = Math.Ceiling((double)yMaxValue * 0.1) * 10 * 0.1;
                    for (int i = 0; i <= colCount; i++)
                    {
                        g.DrawLine(penHid, redrawRectangle.Left + i * colWidth, redrawRectangle.Top, redrawRectangle.Left + i * colWidth, redrawRectangle.Bottom);
                        textPoint.Y = redrawRectangle.Bottom - i * rowHeight - textSize.Height / 2;
                        textString = string.Format("{0}", i * yGapValue);
                        textSize.Width = g.MeasureString(textString, textFont).ToSize().Width;
                        // Each count label ends at the plot's left edge and is moved up by its own
                        // measured height in total, half in each of the two adjustments.
                        textPoint.X = redrawRectangle.Left - textSize.Width;
                        textPoint.Y -= textSize.Height / 2;
                        g.DrawString(textString, textFont, foreBrush, textPoint);
                    }

                    // Horizontal pixels per bin. Here 350 / 256 is about 1.37, so adjacent bin
                    // lines may land on the same pixel column.
                    float xPosGap = ((float)(colWidth * colCount)) / (float)this.m_graphCount;
                    // Safe from division by zero because this branch needs m_countMax > 0. Bars
                    // are scaled to the top axis label, colCount*yGapValue.
                    float yPosGap = ((float)(rowHeight * rowCount)) / (float)(yGapValue * colCount);
                    Pen penLine = new Pen(Brushes.Blue);
                    for (int i = 0; i < this.m_graphCount; i++)
                    {
                        // Each bin is one vertical line from the bottom edge. With yPosGap = 320 /
                        // 130 ≈ 2.46, a count of 123 is about 303 pixels tall.
                        g.DrawLine(penLine, redrawRectangle.Left + i * xPosGap, redrawRectangle.Bottom, redrawRectangle.Left + i * xPosGap, redrawRectangle.Bottom - this.m_valueCounts[i] * yPosGap);
                    }
                }
                else
                {
                    // Used when there is no dataset or every bin is empty, for example when all
                    // cells share one value or Reset failed.
                    g.DrawString("无法绘制直方图", new Font(this.Font.Name, 12), Brushes.Black, new Point(10, 10));
                }
                this.m_pictureBoxGraph.Image = bitMap;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            // The Graphics is released after the try/catch, so it is disposed even when drawing
            // throws partway.
            if (g != null)
            {
                g.Dispose();
                g = null;
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

		#region 私有方法
        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GraphHistogram;
                this.m_groupBoxStatisticsResult.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_StatisticsResult;	
                this.m_labelMinValue.Text = SuperMap.Desktop.Properties.Resources.String_Label_MinValue;	
                this.m_labelMaxValue.Text = SuperMap.Desktop.Properties.Resources.String_Label_MaxValue;	
                this.m_labelMean.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Mean;	
                this.m_labelStandardDeviation.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_StandardDeviation;	
                this.m_labelVariance.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Variance;	
                this.m_groupBoxPixelInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_PixelInfo;	
                this.m_labelCurrentMinValue.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_StatisticMinValue;	
                this.m_labelCurrentMaxValue.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_StatisticMaxValue;	
                this.m_labelSubCount.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SubCount;	
                this.m_buttonClose.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Close;	
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one reports the stack trace with
                // InfoType.Exception.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 计算相关的统计、更改统计显示结果
        /// </summary>
        private void Reset()
        {
            try
            {
                // Counts are cleared first. If the dataset is null or statistics fail,
                // RefreshGraph then shows the fallback, although the statistic text boxes and
                // m_minValue/m_maxValue keep their previous values.
                this.m_countMax = 0;
                Array.Clear(this.m_valueCounts, 0, this.m_valueCounts.Length);
                BasicStatisticsAnalystResult statisticsResult = null;
                if (this.m_dataset != null)
                {
                    statisticsResult = StatisticsAnalyst.BasicStatistics(this.m_dataset);
                }

                if (statisticsResult != null)
                {
                    this.m_textBoxMinValue.Value = statisticsResult.Min;
                    this.m_textBoxMaxValue.Value = statisticsResult.Max;
                    this.m_minValue = statisticsResult.Min;
                    this.m_maxValue = statisticsResult.Max;
                    this.m_textBoxMean.Value = statisticsResult.Mean;
                    this.m_textBoxStandardDeviation.Value = statisticsResult.StandardDeviation;
                    // Variance is derived here as the squared standard deviation, not read from
                    // the result.
                    this.m_textBoxVarience.Value = Math.Pow(statisticsResult.StandardDeviation, 2);

                    // 计算直方图的信息
                    double graphGapValue = (statisticsResult.Max - statisticsResult.Min) / this.m_graphCount;
                    int width = this.m_dataset.Width;
                    int height = this.m_dataset.Height;
                    int graphIndex = -1;
                    double value = this.m_dataset.NoValue;
                    // A zero bin width means min equals max. Counting is skipped to avoid dividing
                    // by zero, so m_countMax stays 0.
                    if (graphGapValue != 0)
                    {
                        for (int rowIndex = 0; rowIndex < height; rowIndex++)
                        {
                            for (int colIndex = 0; colIndex < width; colIndex++)
                            {
                                value = this.m_dataset.GetValue(colIndex, rowIndex);
                                // Cells equal to the dataset's NoValue are left out of every bin.
                                if (value != this.m_dataset.NoValue)
                                {
                                    graphIndex = (int)Math.Floor((value - statisticsResult.Min) / graphGapValue);
                                    if (graphIndex >= this.m_graphCount)
                                    {
                                        // A cell equal to the maximum computes to index
                                        // m_graphCount, one past the end. For min 0 and max 256
                                        // (width 1), the value 256 gives 256 and is clamped into
                                        // bin 255.
                                        graphIndex = this.m_graphCount - 1;
                                    }
                                    this.m_valueCounts[graphIndex]++;
                                }
                            }
                        }
                    }

                    // The maximum is taken after all cells are counted. RefreshGraph's y-axis
                    // scale and its draw-or-fallback choice both depend on it.
                    for (int i = 0; i < this.m_graphCount; i++)
                    {
                        if (this.m_valueCounts[i] > this.m_countMax)
                        {
                            this.m_countMax = this.m_valueCounts[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // Closing has the same effect as the Cancel result the designer sets on this button,
            // which also serves as the form's Accept and Cancel button.
            this.Close();
        }
		#endregion

    }
}
