/*
 * Draws an interactive frequency histogram into a PictureBox, either for the cells of a grid
 * dataset or for one numeric field of a vector dataset's records. UpdataSourceGridData or
 * UpdateSourceVectorData first count how often each distinct value occurs and store the counts in
 * m_elementSources. The Translate methods then copy those counts into m_elementCurrents,
 * optionally mapping each value through a log or arcsine function, compute statistics, and call
 * BuildHistogramSegment. That method groups the values into equal-width segments, sizes one bar
 * rectangle per segment and calls Draw. The mouse handlers mark bars as selected and redraw, and
 * every redraw rebuilds the selection summary, updates the tip panel and raises
 * SelectedInfoChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Environment = System.Environment;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 该类主要是处理在处理在创建栅格统计图的时候临时发生数据变化的情况下，
    /// 对栅格统计图界面的类，同<see cref="GridHistogram">GridHistogram</see>类共同完成
    /// 栅格统计图构建的任务。
    /// </summary>
    #region 类结构

    /// <summary>
    /// 类<see cref="GraphHistogram"/>是创建栅格统计图的时候为了对栅格数据集
    /// 临时发生变化的情况下，能够再构造一个栅格统计图而修改的类。
    /// 
    /// <p>与<see cref="GridHistogram">GridHistogram</see>类不同，该类主要处理OnDraw事件
    /// 的实现，以及显示实际的柱状图到Form窗体上。</p>
    /// </summary>
    #endregion
    internal partial class GraphHistogram
    {
        /// <summary>
        /// Backing delegate for SelectedInfoChanged. DrawGraph invokes it at the end of each call,
        /// so subscribers are notified on every redraw, not only when the selection really changes.
        /// </summary>
        event EventHandler m_selectInfoChanged;
        /// <summary>
        /// The custom add and remove accessors forward straight to the private delegate, so raising
        /// it stays inside this class.
        /// </summary>
        public event EventHandler SelectedInfoChanged
        {
            add
            {
                m_selectInfoChanged += value;
            }
            remove
            {
                m_selectInfoChanged -= value;
            }
        }
    }

    partial class GraphHistogram
    {
        #region 变量的定义

        //pictureBox
        private System.Windows.Forms.PictureBox m_pictureBox = null;

        //y轴的最大值
        private double m_maxY = 0;

        //是否显示栅格统计信息
        private bool m_showStatisticInfo = true;

        // 函数操作的类型
        private FunctionType m_functionType = FunctionType.None;

        /// <summary>
        /// Raw value-to-count table built from the dataset. The Translate methods only read from
        /// it, so changing the function or the segment count can always start again from the
        /// untransformed values.
        /// </summary>
        public GridElementValues m_elementSources = new GridElementValues();

        /// <summary>
        /// Working copy of the counts after the optional log or arcsine mapping. The statistics,
        /// the bar segments and the axis labels are all computed from this table.
        /// </summary>
        public GridElementValues m_elementCurrents = new GridElementValues();

        /// <summary>
        /// One entry per segment, kept in segment-index order, so m_segmentInfos[k] always
        /// describes bucket k. BuildHistogramSegment relies on this when it writes RealMax and
        /// ObjCount back by index.
        /// </summary>
        private List<GridSegmentInfo> m_segmentInfos = new List<GridSegmentInfo>();

        //与图形相关的数据集
        private Dataset m_dataset = null;

        /// <summary>
        /// Set from the FieldInfo in UpdateSourceVectorData and checked there before any query
        /// runs.
        /// </summary>
        private string m_fieldName = string.Empty;

        //分段个数
        private int m_segmentCount = 0;

        //绘制区域(指整个PictureBox的区域)
        private Rectangle m_drawRectangle;

        // 统计图表的矩形区域
        private Rectangle m_centerRange;

        // 是否正在选择区域
        private bool m_selecting = false;

        // 选择区域的起始点
        private Point m_selectStart = Point.Empty;

        // 选择区域的结束点
        private Point m_selectEnd = Point.Empty;

        //提示信息
        private StringBuilder m_selectedInfo = null;

        // 显示选择信息的提示框
        private UserTipsControl m_infoPanel = null;

        // 提示框是否正在显示
        private bool m_showInfoPanel = false;
        #endregion

        #region 构造函数、析构函数

        /// <summary>
        /// 构造GraphHistogram对象
        /// </summary>
        /// <param name="pictureBox">显示栅格统计图信息的PictureBox组件对象(示意:pictureBox1)。</param>
        public GraphHistogram(PictureBox pictureBox)
        {
            // Store the PictureBox before computing the layout, because InitializeGraphCenterRange
            // reads its size and ShowStaticInfo attaches the tip panel to it.
            this.m_pictureBox = pictureBox;

            // The drawing and chart rectangles are computed once, from the PictureBox size at
            // construction time. Later bitmaps keep this size even if the control is resized.
            this.InitializeGraphCenterRange(this.m_pictureBox);

            this.m_selecting = false;
            this.m_selectStart = Point.Empty;
            this.m_selectEnd = Point.Empty;

            // Only MouseMove is subscribed here, so hovering selects whichever bar lies under the
            // cursor's X coordinate.
            this.m_pictureBox.MouseMove += new MouseEventHandler(m_pictureBox_MouseMove);
        }

        /// <summary>
        /// 初始化图表中间矩形区域的矩形对象
        /// </summary>
        /// <param name="pictureBox"></param>
        private void InitializeGraphCenterRange(PictureBox pictureBox)
        {
            try
            {

                // 初始化绘制区域
                this.m_drawRectangle = new Rectangle(new Point(0, 0), pictureBox.Size);

                // 初始化图表中心区域矩形的定义
                this.m_centerRange = Rectangle.FromLTRB(this.m_drawRectangle.Left + this.GetLeftMargin(), this.m_drawRectangle.Top + this.GetTopMargin(),
                                                        this.m_drawRectangle.Right - this.GetRightMargin(), this.m_drawRectangle.Bottom - this.GetBottomMargin());

                // Width and height are cut into 10 and 5 whole-pixel steps. These are the same
                // step sizes DrawStaff uses for its grid lines, so the lines land exactly on the
                // chart's edges.
                int intGraphWidth = (int)(Math.Floor(this.m_centerRange.Width * 0.1));
                int intGraphHeight = (int)(Math.Floor(this.m_centerRange.Height * 0.2));

                // The chart is shrunk to an exact multiple of the steps and stays anchored at the
                // bottom-left. For example, a 405x303 box gives an inner area 315 wide and 263
                // high; the steps are 31 and 52, so the chart becomes left 45, right 355, top 23
                // and bottom 283.
                this.m_centerRange = Rectangle.FromLTRB(this.m_centerRange.Left, this.m_centerRange.Bottom - intGraphHeight * 5,
                                                        this.m_centerRange.Left + intGraphWidth * 10, this.m_centerRange.Bottom);

                // The tip panel must exist before any mouse handler or DrawGraph uses m_infoPanel.
                ShowStaticInfo();

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ends a drag selection. Every bar whose rectangle overlaps the dragged rectangle becomes
        /// selected, and all others are deselected.
        /// </summary>
        private void m_pictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Clearing m_selecting before the redraw means DrawSelectingRectangle no longer
                // paints the dashed drag outline.
                this.m_selecting = false;
                this.m_selectEnd = e.Location;
                int segmentCount = this.m_segmentInfos.Count;

                // The end point has just been stored, so the normalised rectangle spans from the
                // mouse-down point to the release point.
                Rectangle rectangleSelect = this.GetCurrentSelectRectangle();

                for (int index = 0; index < segmentCount; index++)
                {
                    // Overlap is tested against each bar's whole ValueRectangle, so a drag that
                    // touches only the top of a short bar's column above the bar does not select
                    // it.
                    this.m_segmentInfos[index].Selected = this.m_segmentInfos[index].ValueRectangle.IntersectsWith(rectangleSelect);
                }

                // Draw runs DrawGraph, which rebuilds m_selectedInfo from the new Selected flags.
                // It must come before the next line reads SelectedInfo.
                this.Draw();

                // Pushes the freshly built summary into the tip panel.
                this.m_infoPanel.Text = SelectedInfo.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回已选择的矩形区域内的信息
        /// </summary>
        public string SelectedInfo
        {
            get
            {
                string strInfo = string.Empty;
                try
                {
                    // m_selectedInfo stays null until the first DrawGraph call, so an empty string
                    // is returned before any drawing.
                    if (null != this.m_selectedInfo)
                    {
                        strInfo = this.m_selectedInfo.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return strInfo;
            }
        }

        /// <summary>
        /// Creates the tip panel lazily and only once, so repeated calls keep the same instance.
        /// </summary>
        private void ShowStaticInfo()
        {
            try
            {
                if (null == this.m_infoPanel)
                {
                    this.m_infoPanel = new UserTipsControl(this.m_pictureBox);
                    // With this flag set to false, the panel is not hidden when the cursor leaves
                    // it. DrawGraph opens and closes it explicitly through m_showInfoPanel.
                    this.m_infoPanel.IsHideWhenTipsOut = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Hover selection: a bar is selected when the cursor's X lies strictly inside its
        /// horizontal span, whatever the cursor's Y.
        /// </summary>
        private void m_pictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Start and end are both set to the cursor position, so any selection rectangle
                // built during a move is zero-sized until MouseUp stores a new end.
                this.m_selectStart = e.Location;
                this.m_selectEnd = e.Location;

                // 鼠标所在横坐标范围内的柱状图被选中
                int segmentCount = this.m_segmentInfos.Count;
                for (int index = 0; index < segmentCount; index++)
                {
                    Rectangle valueRectangle = this.m_segmentInfos[index].ValueRectangle;
                    // Strict comparisons mean a cursor exactly on a bar's left or right edge
                    // selects nothing. For a bar at X 124 with width 77, only X values 125 to 200
                    // select it.
                    this.m_segmentInfos[index].Selected = valueRectangle.X < e.Location.X && valueRectangle.X + valueRectangle.Width > e.Location.X;
                }

                // The redraw has to come first, because DrawGraph is what rebuilds the text that
                // the next line copies into the panel.
                this.Draw();

                this.m_infoPanel.Text = SelectedInfo.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Starts a drag selection from the pressed point. The redraw lets DrawSelectingRectangle
        /// show the outline while m_selecting is true.
        /// </summary>
        private void m_pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.m_selectStart = e.Location;
                // Setting m_selecting before Draw is what makes the dashed outline appear.
                this.m_selecting = true;

                this.Draw();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 获取偏移量

        /// <summary>
        /// 获取顶部偏移量
        /// </summary>
        /// <returns>返回顶部偏移量</returns>
        private int GetTopMargin()
        {
            // Top and bottom margins of 20 pixels leave room for the Y unit label above the chart
            // and the X tick labels below it.
            return 20;
        }

        /// <summary>
        /// 获取底部偏移量
        /// </summary>
        /// <returns>返回底部偏移量</returns>
        private int GetBottomMargin()
        {
            return 20;
        }

        /// <summary>
        /// 获取左部偏移量
        /// </summary>
        /// <returns>返回左部偏移量</returns>
        private int GetLeftMargin()
        {
            // Left and right margins of 45 pixels leave room for the Y tick labels and the X unit
            // label.
            return 45;
        }

        /// <summary>
        /// 获取右部偏移量
        /// </summary>
        /// <returns>返回右部偏移量</returns>
        private int GetRightMargin()
        {
            return 45;
        }

        #endregion

        #region 根据数据集、分段信息等创建统计图

        /// <summary>
        /// 栅格统计图类的准备类。该类主要是根据参数计算各个分段的边界和统计出每个分段应该有的信息。
        /// 这部分计算执行在GridHistogram类中，并为Draw函数做好充分的准备。
        /// </summary>
        /// <param name="dataset">矢量数据集对象</param>
        /// <param name="segmentCount">统计图的分段个数</param>
        /// <returns>成功则返回true,否则返回false</returns>
        public bool UpdateSourceVectorData(DatasetVector dataset, FieldInfo fieldInfo, int segmentCount, FunctionType functionType)
        {
            // Stays false unless the field values were read without a null value and
            // TranslateSourceVectorData succeeded.
            bool result = false;
            Recordset recordset = null;
            bool attributeValueNullState = false;
            bool bre = true;
            try
            {
                {
                    // 更改处理栅格数据的时候鼠标的状态
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                    // 把该类内部状态值备份
                    this.m_dataset = dataset;
                    // The field name is read from fieldInfo before the null checks below, and the
                    // dataset is stored whatever the outcome. DrawGraph later reads m_dataset.Type
                    // to choose the wording of the count line.
                    this.m_fieldName = fieldInfo.Name;

                    // 如果参数不为空，只进行后面的人物
                    if (dataset != null && !string.IsNullOrEmpty(this.m_fieldName))
                    {
                        // Any counts from an earlier dataset are discarded before the new ones are
                        // gathered.
                        if (bre)
                        {
                            this.m_elementSources.Clear();
                            this.m_elementSources = new GridElementValues();

                            // The query returns every record, but only the chosen field, sorted in
                            // ascending order of that field.
                            QueryParameter par = new QueryParameter();
                            // A filter that is always true, so no record is excluded.
                            par.AttributeFilter = "1> 0";
                            par.ResultFields = new string[] { fieldInfo.Name };
                            par.OrderBy = new string[] { fieldInfo.Name + " asc" };

                            // The recordset is released after the try block whichever path is
                            // taken.
                            recordset = dataset.Query(par);

                            if (recordset != null)
                            {
                                recordset.MoveFirst();

                                while (!recordset.IsEOF)
                                {
                                    // A single null value stops the scan after showing a message.
                                    // attributeValueNullState then keeps the histogram from being
                                    // built from a partial count.
                                    if (recordset.GetFieldValue(fieldInfo.Name) == null)
                                    {
                                        MessageBox.Show(SpatialAnalystResources.String_AttributeIsNull, UI.CommonToolkit.GetMessageBoxTitle());
                                        attributeValueNullState = true;
                                        break;
                                    }

                                    #region 把参数数据的值赋给栅格元素集合对象

                                    // Each numeric field type is read with its own getter and
                                    // counted: the first occurrence adds the key with count 1, and
                                    // later occurrences increment it.
                                    switch (fieldInfo.Type)
                                    {
                                        case FieldType.Double:
                                            {
                                                double dblValue = recordset.GetDouble(fieldInfo.Name);
                                                // Counting distinct values collapses duplicates. For
                                                // example, field values 3, 3 and 7 give the table
                                                // {3: 2, 7: 1}.
                                                if (this.m_elementSources.GridValuesInfo.ContainsKey(dblValue))
                                                {
                                                    this.m_elementSources.GridValuesInfo[dblValue] = this.m_elementSources.GridValuesInfo[dblValue] + 1;
                                                }
                                                else
                                                {
                                                    this.m_elementSources.GridValuesInfo.Add(dblValue, 1);
                                                }
                                                break;
                                            }
                                        case FieldType.Single:
                                            {
                                                float fltValue = recordset.GetSingle(fieldInfo.Name);
                                                if (this.m_elementSources.GridValuesInfo.ContainsKey(fltValue))
                                                {
                                                    this.m_elementSources.GridValuesInfo[fltValue] = this.m_elementSources.GridValuesInfo[fltValue] + 1;
                                                }
                                                else
                                                {
                                                    this.m_elementSources.GridValuesInfo.Add(fltValue, 1);
                                                }
                                                break;
                                            }
                                        case FieldType.Int16:
                                            {
                                                short shrValue = recordset.GetInt16(fieldInfo.Name);
                                                if (this.m_elementSources.GridValuesInfo.ContainsKey(shrValue))
                                                {
                                                    this.m_elementSources.GridValuesInfo[shrValue] = this.m_elementSources.GridValuesInfo[shrValue] + 1;
                                                }
                                                else
                                                {
                                                    this.m_elementSources.GridValuesInfo.Add(shrValue, 1);
                                                }
                                                break;
                                            }
                                        case FieldType.Int32:
                                            {
                                                int intValue = recordset.GetInt32(fieldInfo.Name);
                                                if (this.m_elementSources.GridValuesInfo.ContainsKey(intValue))
                                                {
                                                    this.m_elementSources.GridValuesInfo[intValue] = this.m_elementSources.GridValuesInfo[intValue] + 1;
                                                }
                                                else
                                                {
                                                    this.m_elementSources.GridValuesInfo.Add(intValue, 1);
                                                }
                                                break;
                                            }
                                        case FieldType.Int64:
                                            {
                                                long lngValue = recordset.GetInt64(fieldInfo.Name);
                                                if (this.m_elementSources.GridValuesInfo.ContainsKey(lngValue))
                                                {
                                                    this.m_elementSources.GridValuesInfo[lngValue] = this.m_elementSources.GridValuesInfo[lngValue] + 1;
                                                }
                                                else
                                                {
                                                    this.m_elementSources.GridValuesInfo.Add(lngValue, 1);
                                                }
                                                break;
                                            }
                                        // Text fields add nothing to the table, so
                                        // m_elementSources stays empty and
                                        // TranslateSourceVectorData later fails its Count check.
                                        case FieldType.Text:
                                            {
                                                break;
                                            }
                                    }

                                    #endregion

                                    // Advancing to the next record only after the counting keeps
                                    // the loop from skipping records.
                                    recordset.MoveNext();
                                } //end of while (!recordset.IsEOF)
                            } // if (recordset!=null)
                        } //if (bre)

                        // 如果没有属性值为空的字段并且参数初始化没有出现异常
                        if (attributeValueNullState == false && bre != false)
                        {
                            // 绘制统计图
                            result = this.TranslateSourceVectorData(functionType, segmentCount);
                        }
                       else
                       {
                            // Reached when a null field value stopped the scan, so no histogram is
                            // built.
                            result = false;
                        }
                    }
                }

                // 处理完成后使得鼠标状态发生改变
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            // 释放数据记录集对象所占资源
            CommonToolkit.ReleaseRecordset(ref recordset);
            // Returns true only when the full chain through BuildHistogramSegment and Draw
            // succeeded.
            return result;
        }

        /// <summary>
        /// 栅格统计图类的准备类。该类主要是根据参数计算各个分段的边界和统计出每个分段应该有的信息。
        /// 这部分计算执行在GridHistogram类中，并为Draw函数做好充分的准备。
        /// </summary>
        /// <param name="dataset">栅格数据集对象</param>
        /// <param name="segmentCount">统计图的分段个数</param>
        /// <returns>成功则返回true,否则返回false</returns>
        public bool UpdataSourceGridData(DatasetGrid dataset, int segmentCount, FunctionType functionType)
        {
            // Stays false when the dataset is null, the function does not suit the grid's value
            // range, or segmentation fails.
            bool result = false;

            // The finally block below resets the wait cursor whether or not the scan throws.
            try
            {
                //更改处理栅格数据的时候鼠标的状态
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                // 把该类内部状态值备份
                this.m_dataset = dataset;

                // 如果参数不为空，只进行后面的人物
                if (this.m_dataset != null)
                {
                    // 如果函数处理类型和栅格数据集类型匹配那么栅格统计图的分段信息将要被初始化
                    if (this.IsSupportFunctionChange(functionType, dataset))
                    {
                        //清除栅格数据之前的数值分布信息
                        this.m_elementSources = new GridElementValues();

                        // 获取栅格数据的空值
                        double noValue = dataset.NoValue;

                        // 把栅格数据集每一个单元格的值赋共该类的栅格值集合
                        for (int index = 0; index < dataset.Width; index++)
                        {
                            // Visits every cell, with index running over columns (Width) and jndex
                            // over rows (Height).
                            for (int jndex = 0; jndex < dataset.Height; jndex++)
                            {
                                // Cells equal to the dataset's NoValue are left out, so they take
                                // part neither in the counts nor in the statistics.
                                double val = dataset.GetValue(index, jndex);
                                if (val != noValue)
                                {
                                    // Counts each distinct cell value. For example, a 2x2 grid
                                    // holding 1, 1, 2 and NoValue gives the table {1: 2, 2: 1}.
                                    if (this.m_elementSources.GridValuesInfo.ContainsKey(val))
                                    {
                                        this.m_elementSources.GridValuesInfo[val] = this.m_elementSources.GridValuesInfo[val] + 1;
                                    }
                                    else
                                    {
                                        this.m_elementSources.GridValuesInfo.Add(val, 1);
                                    }
                                }
                            }
                        }

                        // Set only after the scan finishes, so an exception during the scan leaves
                        // the result false and skips segmentation.
                        result = true;
                    }

                    // 处理栅格统计图需要的数据
                    System.GC.Collect();

                    // 如果参数初始化没有出现异常
                    if (result)
                    {
                        // 绘制统计图
                        result = this.TranslateSourceGridData(functionType, segmentCount);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }

            // True only if counting, the function mapping, the statistics, segmentation and
            // drawing all succeeded.
            return result;
        }

        /// <summary>
        /// 根据当前的对象属性更新绘图对象
        /// </summary>
        /// <param name="functionType">函数处理参数数据接收集合</param>
        /// <returns></returns>
        public bool TranslateSourceGridData(FunctionType functionType, int segmentCount)
        {
            // Remains false when there are no counted values or when the grid's Min/Max are
            // outside the function's domain.
            bool result = false;

            try
            {
                // 更改处理栅格数据的时候鼠标的状态
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                // The function is checked again against the stored dataset's MinValue and
                // MaxValue, because this method is public and can be called with a new function
                // without reloading the grid.
                if (this.m_elementSources.Count > 0 && this.IsSupportFunctionChange(functionType, this.m_dataset as DatasetGrid))
                {
                    //修改了栅格分段后，重新分段的时候没有再对栅格函数处理。
                    //在修改栅格分段的时候，把新栅格分段的值赋给旧数据，这样下次更改分段时，又会使用新的栅格分段来分段，
                    //这就背离了我们的初衷。
                    this.m_elementCurrents.GridValuesInfo.Clear();
                    // A fresh copy from the unmodified sources, so applying Log twice in a row
                    // never takes the log of already-logged values.
                    this.m_elementCurrents = new GridElementValues(this.m_elementSources);

                    ///处理栅格统计图需要的数据
                    System.GC.Collect();

                    // 函数处理部分
                    #region 函数处理部分

                    switch (functionType)
                    {
                        // Rebuilds the working table with each key replaced by its natural log and
                        // the count kept. For example, {1: 4, e: 2} becomes {0: 4, 1: 2}.
                        case FunctionType.Log:
                            {
                                this.m_elementCurrents.GridValuesInfo.Clear();
                                // The keys come from m_elementSources, and IsSupportFunctionChange
                                // has already required the grid's minimum to be above 0, so the
                                // log is defined.
                                foreach (double val in this.m_elementSources.GridValuesInfo.Keys)
                                {
                                    double valountLog = val;

                                    double valLog = Math.Log(valountLog);

                                    int count = (int)this.m_elementSources.GridValuesInfo[valountLog];

                                    this.m_elementCurrents.GridValuesInfo.Add(valLog, count);
                                }

                                break;
                            }
                        // Same as Log but with the arcsine. The domain check above has already
                        // limited the values to the range -1 to 1.
                        case FunctionType.Arcsin:
                            {
                                this.m_elementCurrents.GridValuesInfo.Clear();
                                foreach (double val in this.m_elementSources.GridValuesInfo.Keys)
                                {
                                    double valountArcsin = val;

                                    // For example, a value of 1 maps to about 1.5708 (π/2) while
                                    // its count is kept.
                                    double valArcsin = Math.Asin(valountArcsin);

                                    int arcsincount = (int)this.m_elementSources.GridValuesInfo[valountArcsin];

                                    this.m_elementCurrents.GridValuesInfo.Add(valArcsin, arcsincount);
                                }
                                break;
                            }

                        // With no function, the copy made above is used unchanged.
                        case FunctionType.None:
                            {
                                break;
                            }
                    }

                    #endregion

                    // Statistics such as the min, max, mean and quartiles must be ready before
                    // segmentation, because BuildHistogramSegment reads MinValue and MaxValue.
                    result = this.m_elementCurrents.CalculateStatisticValue();

                    if (result)
                    {
                        // Builds the segments and bar rectangles, then draws.
                        result = this.BuildHistogramSegment(segmentCount);
                    }

                    if (result)
                    {
                        // The applied function is recorded only after a successful build, so
                        // FunctionType always reflects what is on screen.
                        this.m_functionType = functionType;
                    }


                    //处理栅格统计图需要的数据
                    System.GC.Collect();
                }

                // 处理完成后使得鼠标状态发生改变
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// The function used in the last successful Translate call. It starts as None.
        /// </summary>
        public FunctionType FunctionType
        {
            get { return m_functionType; }
        }

        //生成统计分布柱图:generate Statistham graph
        /// <summary>
        /// 构建栅格分布柱状图
        /// </summary>
        /// <param name="segmentCount">分段个数</param>
        /// <returns>成功则返回true,否则返回false</returns>
        public bool BuildHistogramSegment(int segmentCount)
        {
            // Stays false for a segment count of zero or less, or when there are no values to
            // place.
            bool result = false;
            try
            {
                //更改处理栅格数据的时候鼠标的状态
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                // A non-positive count would leave the elementCounts array empty and the
                // last-segment indexing below without a valid target, so it is rejected early.
                if (segmentCount > 0)
                {
                    this.m_segmentCount = segmentCount;

                    #region 计算和生成统计信息

                    // An empty working table leaves the previous segments and picture untouched.
                    if (this.m_elementCurrents.Count > 0)
                    {
                        // 清除数据
                        this.m_segmentInfos.Clear();

                        // 计算间隔

                        double min = Math.Floor(this.m_elementCurrents.MinValue * 100000) * 0.00001;
                        // The minimum is rounded down, and the width (max - min) / n rounded up,
                        // to 5 decimal places, so that min + n * interval is at least the maximum.
                        // With two or more distinct values, max exceeds min and the ceiling gives
                        // an interval of at least 0.00001, so the division below never divides by
                        // zero.
                        double interval = Math.Ceiling((this.m_elementCurrents.MaxValue - min) / this.m_segmentCount * 100000) * 0.00001;

                        // 申请缓存区间的缓存区
                        int[] elementCounts = new int[this.m_segmentCount];

                        // Bucketing needs at least two distinct values. A single value cannot be
                        // spread over a range and is handled in the else branch.
                        if (this.m_elementCurrents.GridValuesInfo.Count > 1)
                        {
                            // currentIndex is the bucket of the value being read, and fillIndex is
                            // the bucket of the previous value. The walk below assumes the keys
                            // are enumerated in ascending order.
                            int currentIndex = 0;
                            int fillIndex = 0;
                            // perValue holds the previous value, which becomes the RealMax of a
                            // segment once the walk leaves it.
                            double perValue = double.MinValue;
                            this.m_segmentInfos.Clear();

                            #region 初始化区间分段

                            this.m_segmentInfos.Clear();
                            this.m_segmentInfos.Clear();
                            this.m_segmentInfos.TrimExcess();
                            // Segment 0 is created up front with RealMin set to the rounded
                            // minimum, so the first value, which always falls in bucket 0, has an
                            // entry to accumulate into.
                            GridSegmentInfo first = new GridSegmentInfo();
                            first.Min = min;
                            first.Max = min + interval;
                            first.RealMin = min;
                            this.m_segmentInfos.Add(first);
                            #endregion

                            #region 根据栅格值把栅格数据归类到相应的分段区间

                            // Each distinct value goes to bucket floor(|value - min| / interval).
                            // Example with n = 4, keys 1 (count 2), 2.6 (count 1) and 5 (count 3):
                            // min is about 1 and interval about 1, so 1 goes to bucket 0, 2.6 to
                            // bucket 1, and 5 to bucket 4 or 3, which is clamped to 3.
                            foreach (double sourceValue in this.m_elementCurrents.GridValuesInfo.Keys)
                            {
                                // 栅格数据所在区间的值
                                double currentValue = (double)sourceValue;

                                // 栅格数据的条目数
                                int currentElementCount = (int)this.m_elementCurrents.GridValuesInfo[currentValue];

                                // 该栅格数据在区间的范围内
                                currentIndex = (int)Math.Floor(Math.Abs(currentValue - min) / interval);

                                // 使得边界值符合条件
                                if (currentIndex >= elementCounts.Length)
                                {
                                    // The maximum value can compute to index n because of the
                                    // rounding, so it is clamped into the last bucket.
                                    currentIndex = elementCounts.Length - 1;
                                }

                                // A new segment is appended only when the walk enters a different
                                // bucket. This keeps list positions equal to bucket indexes.
                                if (currentIndex != fillIndex)
                                {
                                    // 为了统计分段中是否存在空分段
                                    if (currentIndex - fillIndex != 1)
                                    {
                                        // Empty buckets skipped over get zero-count placeholders
                                        // with RealMin and RealMax of 0. In the example, the jump
                                        // from bucket 1 to bucket 3 adds a blank segment 2
                                        // covering about 3 to 4.
                                        for (int fillBlankSegment = fillIndex + 1; fillBlankSegment < currentIndex; fillBlankSegment++)
                                        {
                                            GridSegmentInfo blankSegment = new GridSegmentInfo();
                                            blankSegment.Min = min + fillBlankSegment * interval;
                                            blankSegment.Max = blankSegment.Min + interval;
                                            blankSegment.RealMin = 0;
                                            blankSegment.RealMax = 0;
                                            blankSegment.ObjCount = 0;
                                            this.m_segmentInfos.Add(blankSegment);
                                        }

                                        // The segment being entered starts at its bucket's lower
                                        // edge, and its RealMin is the first actual value found in
                                        // it.
                                        GridSegmentInfo infoHasData = new GridSegmentInfo();
                                        infoHasData.Min = min + currentIndex * interval;
                                        infoHasData.Max = infoHasData.Min + interval;
                                        infoHasData.RealMin = currentValue;
                                        this.m_segmentInfos.Add(infoHasData);
                                    }
                                    else
                                    {
                                        // Adjacent bucket: no gap to fill, so the next segment is
                                        // appended directly.
                                        GridSegmentInfo next = new GridSegmentInfo();
                                        next.Min = min + currentIndex * interval;
                                        next.Max = next.Min + interval;
                                        next.RealMin = currentValue;
                                        this.m_segmentInfos.Add(next);
                                    }

                                    //添加该段外的所有的相应的信息
                                    if (currentIndex != 0)
                                    {
                                        // Closes the bucket just left. Its RealMax is the last
                                        // value seen in it and its ObjCount the total counted so
                                        // far. In the example, segment 0 closes with RealMax 1 and
                                        // ObjCount 2.
                                        this.m_segmentInfos[fillIndex].RealMax = perValue;
                                        this.m_segmentInfos[fillIndex].ObjCount = elementCounts[fillIndex];

                                    }
                                }

                                //累加栅格数据条目数
                                elementCounts[currentIndex] += currentElementCount;

                                // 保存栅格数据的索引位置
                                fillIndex = currentIndex;

                                // 保存当前栅格数据的值
                                perValue = currentValue;
                            }

                            // Segments after the last value are added empty so the list reaches
                            // the segment count.
                            if (fillIndex < this.m_segmentCount - 1)
                            {
                                // When the last value fell short of the final bucket, its segment
                                // is closed here, because the loop only closes a segment on
                                // leaving it.
                                this.m_segmentInfos[fillIndex].RealMax = perValue;
                                this.m_segmentInfos[fillIndex].ObjCount = elementCounts[fillIndex];
                                // Pads the list with blank segments up to n, so the bars always
                                // fill all segmentCount positions.
                                for (int fillBlankSegment = fillIndex + 1; fillBlankSegment < this.m_segmentCount; fillBlankSegment++)
                                {
                                    GridSegmentInfo blankSegment = new GridSegmentInfo();
                                    blankSegment.Min = min + fillBlankSegment * interval;
                                    blankSegment.Max = blankSegment.Min + interval;
                                    blankSegment.RealMin = 0;
                                    blankSegment.RealMax = 0;
                                    blankSegment.ObjCount = 0;
                                    this.m_segmentInfos.Add(blankSegment);
                                }
                            }

                            // 给最后一个Segment的最大值和Segment的信息值赋值
                            this.m_segmentInfos[this.m_segmentCount - 1].RealMax = min + segmentCount * interval;
                            // The final segment always gets RealMax equal to the upper edge, min +
                            // n * interval, and the last bucket's count. In the example, segment 3
                            // gets RealMax about 5 and ObjCount 3, so the bars read 2, 1, 0 and 3.
                            this.m_segmentInfos[this.m_segmentCount - 1].ObjCount = elementCounts[this.m_segmentCount - 1];
                            #endregion
                        }
                        else
                        {
                            //一个值的情况
                            elementCounts[0] = this.m_elementCurrents.Count;

                            // A single distinct value becomes one degenerate segment whose bounds
                            // all equal min. Only one bar is built, and it spans the whole chart
                            // width.
                            GridSegmentInfo singleValue = new GridSegmentInfo();
                            singleValue.Min = min;
                            singleValue.Max = min;
                            singleValue.RealMin = min;
                            singleValue.RealMax = min;
                            singleValue.ObjCount = elementCounts[0];
                            this.m_segmentInfos.Add(singleValue);
                        }

                        {
                            // 获取柱状图最高图表的的数据个数
                            this.m_maxY = 0;
                            // m_maxY is the tallest bucket's count. It sets the vertical scale
                            // here and the Y tick labels in DrawStaff.
                            for (int i = 0; i < this.m_segmentCount; i++)
                            {
                                if (elementCounts[i] > m_maxY)
                                {
                                    this.m_maxY = elementCounts[i];
                                }
                            }

                            #region 计算每段的矩形区域(计算出每段应该在屏幕上显示的范围大小)

                            // The vertical range is rounded up to a multiple of 5 so that each of
                            // the 5 grid rows stands for a whole count. For example, maxY 3 gives
                            // a step of ceil(0.6) = 1 and a full height of 5, and maxY 12 gives a
                            // step of 3 and a full height of 15.
                            int intervalPixelCountY = (int)Math.Ceiling(this.m_maxY * 0.2);

                            // 屏幕上一半的窗口显示完后该屏幕上一个像素显示的数据个数
                            int value = intervalPixelCountY * 5;

                            // 柱状图矩形左边横坐标
                            int rectangleLeft = 0;

                            // 柱状图矩形上边纵坐标
                            int rectangleTop = 0;

                            // 柱状图矩形右边横坐标
                            int rectangleRight = 0;

                            // 柱状图矩形下边纵坐标
                            int rectangleBottom = 0;

                            // 相邻的两个柱状图的左右两边的横坐标之间的差值
                            double deltaLeftRightToRightLeft = (this.m_centerRange.Width - 1) / (double)this.m_segmentInfos.Count;

                            // 计算每段矩形区域
                            for (int index = 0; index < this.m_segmentInfos.Count; index++)
                            {
                                // 矩形左边的横坐标
                                rectangleLeft = this.m_centerRange.Left + 1 + (int)Math.Ceiling(index * deltaLeftRightToRightLeft);

                                // 矩形右边的横坐标
                                rectangleRight = rectangleLeft + (int)Math.Floor(deltaLeftRightToRightLeft);

                                // 矩形下边的纵坐标
                                rectangleBottom = this.m_centerRange.Bottom - 1;

                                // 矩形上边的纵坐标
                                rectangleTop = rectangleBottom - this.m_segmentInfos[index].ObjCount * this.m_centerRange.Height / value;

                                // 保存矩形对象
                                this.m_segmentInfos[index].ValueRectangle = Rectangle.FromLTRB(rectangleLeft, rectangleTop, rectangleRight, rectangleBottom);
                            }

                            #endregion
                            // Bar sizes are computed as follows. Width: delta = (Width - 1) /
                            // segments; with a width of 310 and 4 segments, delta is 77.25, so bar
                            // 1 spans X 124 to 201. Height: count * Height / value in integer
                            // arithmetic, multiplied first; a count of 3 with height 260 and value
                            // 5 gives 156 pixels. The Draw call then renders the new rectangles.
                            result = this.Draw();
                        }
                    }
                    #endregion
                }

                // 处理完成后使得鼠标状态发生改变
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 根据当前的对象属性更新绘图对象
        /// </summary>
        /// <param name="functionType">函数处理参数数据接收集合</param>
        /// <returns></returns>
        public bool TranslateSourceVectorData(FunctionType functionType, int segmentCount)
        {
            // Unlike the grid path, the value domain is checked against the counted keys
            // themselves rather than against dataset statistics.
            bool result = false;

            try
            {
                // 更改处理栅格数据的时候鼠标的状态
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

                // 判断处理处理栅格数据的时候鼠标的状态
                if (this.IsSupportOrNeedChange(functionType) && (this.m_elementSources.Count > 0))
                {
                    //修改了栅格分段后，重新分段的时候没有再对栅格函数处理。
                    //在修改栅格分段的时候，把新栅格分段的值赋给旧数据，这样下次更改分段时，又会使用新的栅格分段来分段，
                    //这就背离了我们的初衷。
                    this.m_elementCurrents = new GridElementValues(this.m_elementSources);

                    // 函数处理部分
                    #region 函数处理部分

                    switch (functionType)
                    {
                        // Log mapping of each distinct field value with its count kept.
                        // IsSupportOrNeedChange has already required the smallest key to be above
                        // 0.
                        case FunctionType.Log:
                            {
                                this.m_elementCurrents.GridValuesInfo.Clear();
                                foreach (double val in this.m_elementSources.GridValuesInfo.Keys)
                                {
                                    double valountLog = val;

                                    double valLog = Math.Log(valountLog);

                                    int count = (int)this.m_elementSources.GridValuesInfo[valountLog];

                                    this.m_elementCurrents.GridValuesInfo.Add(valLog, count);
                                }

                                break;
                            }
                        case FunctionType.Arcsin:
                            {
                                this.m_elementCurrents.GridValuesInfo.Clear();
                                foreach (double val in this.m_elementSources.GridValuesInfo.Keys)
                                {
                                    double valountArcsin = val;

                                    double valArcsin = Math.Asin(valountArcsin);

                                    int arcsincount = (int)this.m_elementSources.GridValuesInfo[valountArcsin];

                                    this.m_elementCurrents.GridValuesInfo.Add(valArcsin, arcsincount);
                                }
                                break;
                            }
                        case FunctionType.None:
                            {
                                break;
                            }
                    }

                    #endregion

                    result = this.m_elementCurrents.CalculateStatisticValue();

                    if (result)
                    {
                        result = this.BuildHistogramSegment(segmentCount);
                    }

                    if (result)
                    {
                        this.m_functionType = functionType;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// 判断是否可以进行该函数处理，或者进行该函数处理后对应的值会不会发生错误
        /// </summary>
        /// <param name="functionType">输入想要处理的函数类型</param>
        /// <returns>处理合适则返回true,否则返回false</returns>
        private bool IsSupportOrNeedChange(FunctionType functionType)
        {
            // Stays true unless a check fails. If the table is empty, values[0] throws, the
            // exception is logged and true is returned; the Count check in
            // TranslateSourceVectorData then stops the build.
            bool support = true;
            try
            {
                // The keys are copied out so that the first and last can serve as the minimum and
                // maximum, which relies on the keys being enumerated in ascending order.
                double[] values = new double[this.m_elementSources.GridValuesInfo.Count];

                this.m_elementSources.GridValuesInfo.Keys.CopyTo(values, 0);

                double min = values[0];
                double max = values[values.Length - 1];

                switch (functionType)
                {
                    case FunctionType.Arcsin:
                        {
                            // Arcsine is defined only from -1 to 1, so any key outside that range
                            // rejects the function with a message.
                            if (min < -1 || max > 1)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_InterpolatorInvalidStatic, UI.CommonToolkit.GetMessageBoxTitle());
                                support = false;
                            }
                            break;
                        }
                    case FunctionType.Log:
                        {
                            // The log is defined only for values above 0, so a minimum of 0 or
                            // less rejects the function.
                            if (min <= 0)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_InterpolatorInvalidStatic, UI.CommonToolkit.GetMessageBoxTitle());
                                support = false;
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return support;
        }

        /// <summary>
        /// 判断该函数处理在当前的栅格数据集是否可以进行，以及进行处理后对栅格统计图的数据分段表现是否
        /// 合理。如果出现异常则返回false
        /// </summary>
        /// <param name="datasetGrid">栅格数据集对象</param>
        /// <param name="functionType">函数处理类型</param>
        /// <returns>如果出现异常则返回false</returns>
        private bool IsSupportFunctionChange(FunctionType functionType, DatasetGrid datasetGrid)
        {
            // Stays true for None and for any function whose domain the grid's MinValue and
            // MaxValue fit within.
            bool change = true;
            try
            {
                switch (functionType)
                {
                    case FunctionType.Arcsin:
                        {
                            // Dataset-level statistics are used, so the check costs nothing per
                            // cell but relies on MinValue and MaxValue describing the valid cells.
                            if (datasetGrid.MinValue < -1 || datasetGrid.MaxValue > 1)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_GridValueIllegal, UI.CommonToolkit.GetMessageBoxTitle());
                                change = false;
                            }
                            break;
                        }
                    case FunctionType.Log:
                        {
                            if (datasetGrid.MinValue <= 0)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_GridValueIllegal, UI.CommonToolkit.GetMessageBoxTitle());
                                change = false;
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return change;
        }

        /// <summary>
        /// 判断该函数处理在当前的栅格数据集是否可以进行，以及进行处理后对栅格统计图的数据分段表现是否合理。如果出现异常则返回false
        /// </summary>
        /// <param name="functionType">函数处理类型</param>
        /// <param name="GridValue">栅格数据集对象值</param>
        /// <returns>如果出现异常则返回false</returns>
        private bool IsSupportFunctionTypeChange(FunctionType functionType, double GridValue)
        {
            // Same domain rules as the other checks, applied to a single value, with a message
            // shown on each rejection.
            bool change = true;
            try
            {
                switch (functionType)
                {
                    case FunctionType.Log:
                        {
                            if (GridValue <= 0)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_GridValueIllegal, UI.CommonToolkit.GetMessageBoxTitle());
                                change = false;
                            }
                            break;
                        }

                    case FunctionType.Arcsin:
                        {
                            if (GridValue > 1 || GridValue < -1)
                            {
                                MessageBox.Show(SpatialAnalystResources.String_GridValueIllegal, UI.CommonToolkit.GetMessageBoxTitle());
                                change = false;
                            }
                            break;
                        }
                    // No mapping is applied, so every value is accepted.
                    case FunctionType.None:
                        {
                            change = true;
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return change;
        }
        #endregion

        #region 用户界面绘制相关

        /// <summary>
        /// 获得或设置栅格统计图组件显示的分段个数
        /// </summary>
        public int SegmentCount
        {
            get
            {
                return this.m_segmentCount;
            }
            set
            {
                // Only the stored number changes. The bars are not rebuilt until
                // BuildHistogramSegment is called with a count.
                this.m_segmentCount = value;
            }
        }

        /// <summary>
        /// 设置或返回栅格统计图组件是否显示栅格统计信息
        /// </summary>
        public bool ShowStatisticInfo
        {
            get
            {
                return this.m_showStatisticInfo;
            }
            set
            {
                // Redraws only on an actual change, so setting the same value again does no work.
                if (this.m_showStatisticInfo != value)
                {
                    this.m_showStatisticInfo = value;

                    this.Draw();
                }
            }
        }

        /// <summary>
        /// 绘制栅格统计图
        /// </summary>
        /// <returns></returns>
        public bool Draw()
        {
            bool result = false;

            try
            {
                // Nothing is drawn before segments exist, and the existing picture is left as it
                // was.
                if (this.m_pictureBox != null && this.m_segmentInfos.Count > 0)
                {
                    // 创建一个图形对象绘画
                    Bitmap bmp = new Bitmap(this.m_drawRectangle.Width, this.m_drawRectangle.Height);
                    // A new Bitmap is made on each call and given to the PictureBox; the image it
                    // replaces is disposed once the new one is set.
                    Graphics g = Graphics.FromImage(bmp);

                    // 把整个图形设置成白色
                    g.Clear(Color.White);

                    // 把统计图的标尺画好
                    this.DrawStaff(g);

                    // 把统计图的柱形图画好
                    this.DrawGraph(g);

                    // 把当前选择中的柱形图矩形区域连线画好
                    this.DrawSelectingRectangle(g);

                    // 如果显示统计信息
                    if (this.m_showStatisticInfo)
                    {
                        // 绘制统计信息图
                        this.DrawStatisticInfo(g);
                    }

                    // 把图片对象插入在PictureBox对象中
                    Image oldImage = this.m_pictureBox.Image;
                    // Later drawing steps paint over earlier ones: axes, bars, drag outline, then
                    // the statistics table, which sits on top of any bars it overlaps.
                    this.m_pictureBox.Image = bmp;
                    // The previous bitmap is released only after the PictureBox holds the new one,
                    // so the control never shows a disposed image.
                    if (oldImage != null && oldImage != bmp)
                    {
                        oldImage.Dispose();
                    }
                    result = true;

                    // 释放图片资源内存
                    if (g != null)
                    {
                        g.Dispose();
                        g = null;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 绘制统计图的标尺
        /// </summary>
        /// <param name="graphics">Graphics图形对象</param>
        private void DrawStaff(Graphics graphics)
        {
            try
            {
                // These are the same step sizes as in InitializeGraphCenterRange, so the 11
                // vertical and 6 horizontal lines divide the chart evenly.
                int intGraphWidth = (int)Math.Floor(this.m_centerRange.Width * 0.1);
                int intGraphHeight = (int)Math.Floor(this.m_centerRange.Height * 0.2);
                // 定义X轴的第一个条目的画笔
                Pen penAxisRed = new Pen(Color.Black);

                // 定义线条的起始的画笔
                penAxisRed.StartCap = System.Drawing.Drawing2D.LineCap.Flat;

                // 定义线条结束时候的箭头画笔
                penAxisRed.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

                // 虚线的画笔
                Pen penExcluded = new Pen(Color.DarkGray);
                // The interior grid lines are dashed grey. The two axes use the black pen with an
                // arrowhead.
                penExcluded.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // 指定统计图中显示的字体的格式
                float emSize = 9;
                // The font follows the hosting form's font name at 9 points, unless the 2013 theme
                // below overrides it.
                Font printFont = new Font(this.m_pictureBox.FindForm().Font.Name, emSize, FontStyle.Regular);

                // 指定显示的字符串
                string printString = string.Empty;

                // 指定要显示的字符串区域大小
                Size fontSize = new Size(0, (int)emSize);

                // 字符串的画刷
                Brush stringBrush = Brushes.Black;
                // Under the 2013 panel theme, the theme's font and text colour are used, and the
                // label height is measured from that font.
                if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Style2013)
                {
                    printFont = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                    fontSize = new Size(0, (int)graphics.MeasureString("text", printFont).Height);
                    stringBrush = new SolidBrush(Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor);
                }
                // 定义一个统计图的点的对象，用来确定绘制标尺的统计图的点的位置
                Point startPoint = new Point();
                Point printPoint = new Point();

                // 获取栅格统计图的最小值
                double minValue = Math.Round(this.m_elementCurrents.MinValue, GlobalParameters.DecimalPlaces);

                // 获取每条标尺的值
                double accumulation = Math.Round((this.m_elementCurrents.MaxValue - this.m_elementCurrents.MinValue) * 0.1, GlobalParameters.DecimalPlaces);

                #region X轴的线条和值的绘制
                startPoint.Y = this.m_centerRange.Bottom;
                printPoint.Y = this.m_centerRange.Bottom + 2;

                // 绘制标尺X轴
                for (int i = 0; i < 11; i++)
                {
                    // Ticks run at i × step for i = 0 to 10, so with a step of 31 the last line
                    // falls at Left + 310, the chart's right edge.
                    startPoint.X = this.m_centerRange.Left + i * intGraphWidth;

                    // 绘制标尺线条
                    if (i == 0)
                    {
                        // Only the first line is the Y axis. It rises 10 pixels above the chart so
                        // that its arrowhead stands clear of the top grid line.
                        graphics.DrawLine(penAxisRed, new Point(startPoint.X, this.m_centerRange.Bottom), new Point(startPoint.X, this.m_centerRange.Top - 10));
                    }
                    else
                    {
                        graphics.DrawLine(penExcluded, new Point(startPoint.X, this.m_centerRange.Bottom), new Point(startPoint.X, this.m_centerRange.Top));
                    }

                    // 获取显示的字符窜
                    printString = string.Format("{0}", Math.Round(minValue + i * accumulation, GlobalParameters.DecimalPlaces));

                    // Trailing zeros and a dangling separator are trimmed: "2.500" becomes "2.5"
                    // and "3.000" becomes "3". Only a '.' separator triggers the trimming.
                    if (printString.Contains("."))
                    {
                        string trimmed = printString.TrimEnd('0');
                        printString = trimmed.TrimEnd('.');
                    }

                    // 求得字符串的最终位置            
                    fontSize.Width = graphics.MeasureString(printString, printFont).ToSize().Width;
                    // Shifting by half the text width centres each label under its tick.
                    startPoint.X = startPoint.X - fontSize.Width / 2;
                    printPoint.X = startPoint.X;

                    // 绘制字符窜
                    graphics.DrawString(printString, printFont, stringBrush, printPoint);
                }

                #endregion

                #region Y轴的线条和值的绘制
                // Y labels step by ceil(maxY × 0.2), the same step BuildHistogramSegment uses for
                // bar heights, so the labels match the bars. For example, maxY 12 gives the labels
                // 0, 3, 6, 9, 12 and 15.
                int intPixedlInterval = (int)Math.Ceiling(this.m_maxY * 0.2);
                for (int i = 0; i < 6; i++)
                {
                    // Rows are counted upward from the bottom, one height step at a time.
                    startPoint.Y = this.m_centerRange.Bottom - i * intGraphHeight;
                    if (i == 0)
                    {
                        graphics.DrawLine(penAxisRed, new Point(this.m_centerRange.Left, startPoint.Y), new Point(this.m_centerRange.Right + 10, startPoint.Y));
                    }
                    else
                    {
                        graphics.DrawLine(penExcluded, new Point(this.m_centerRange.Left, startPoint.Y), new Point(this.m_centerRange.Right, startPoint.Y));
                    }
                    printString = string.Format("{0}", i * intPixedlInterval);
                    fontSize.Width = graphics.MeasureString(printString, printFont).ToSize().Width;
                    startPoint.X = this.m_centerRange.Left - fontSize.Width;
                    // Two half-height shifts together place each label one full text height above
                    // its grid line, right-aligned against the chart's left edge.
                    startPoint.Y = startPoint.Y - fontSize.Height / 2;
                    printPoint.X = startPoint.X;
                    printPoint.Y = startPoint.Y - fontSize.Height / 2;
                    graphics.DrawString(printString, printFont, stringBrush, printPoint);
                }
                #endregion

                #region X轴和Y轴以及整个统计图的值坐标单位显示
                // 处理X轴的字符
                printString = SpatialAnalystResources.String_CoordinateX_Unit;
                // The X unit label sits just past the arrowhead at the right end of the X axis.
                startPoint.X = this.m_centerRange.Right + 10;
                startPoint.Y = this.m_centerRange.Bottom;

                printPoint.X = startPoint.X;
                printPoint.Y = startPoint.Y - fontSize.Height;
                graphics.DrawString(printString, printFont, stringBrush, printPoint);

                // 处理Y轴的字符
                printString = SpatialAnalystResources.String_CoordinateY_Unit;
                // The Y unit label is centred on the Y axis at the very top of the drawing area,
                // inside the top margin.
                startPoint.X = this.m_centerRange.Left - graphics.MeasureString(printString, printFont).ToSize().Width / 2;
                startPoint.Y = this.m_drawRectangle.Top;

                printPoint.X = startPoint.X;
                printPoint.Y = startPoint.Y;

                graphics.DrawString(printString, printFont, stringBrush, printPoint);
                #endregion

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把在统计图中和选择矩形重叠区域内的柱状图标记成蓝色
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawGraph(Graphics graphics)
        {
            try
            {
                // 柱状图的画刷定义
                Brush p = Brushes.Gold;

                // 柱状图的画笔
                Pen penRectangle = new Pen(Color.DarkGray);

                // 当前选择中的柱状图信息的类对象
                GridSegmentInfo currentSegmentInfo = null;

                // 选择柱状图信息的条目统计
                int countValue = 0;

                // 选择柱状图栅格数据的最小值
                double statisticalMinValue = double.MaxValue;

                // 选择柱状图栅格数据的最大值
                double statisticalMaxValue = double.MinValue;

                // 绘制每段柱状图矩形区域
                for (int index = 0; index < this.m_segmentInfos.Count; index++)
                {
                    // Each bar is filled gold, or sky blue when selected, then outlined in dark
                    // grey.
                    currentSegmentInfo = this.m_segmentInfos[index];

                    // 图形的画刷先还原成黄色
                    p = Brushes.Gold;

                    // 选中的柱状图标记成蓝色
                    if (currentSegmentInfo.Selected)
                    {
                        // Selected bars also add to the summary: their counts are summed, and the
                        // smallest RealMin and largest RealMax among them are kept.
                        p = Brushes.SkyBlue;

                        //记录选定区域的整体条目信息用作选择区域的显示。
                        countValue += currentSegmentInfo.ObjCount;

                        // Blank segments carry RealMin and RealMax of 0, and those values enter
                        // the minimum and maximum here when such a bar is selected.
                        if (statisticalMinValue > currentSegmentInfo.RealMin)
                        {
                            statisticalMinValue = currentSegmentInfo.RealMin;
                        }

                        if (statisticalMaxValue < currentSegmentInfo.RealMax)
                        {
                            statisticalMaxValue = currentSegmentInfo.RealMax;
                        }
                    }

                    // 绘制条形图
                    graphics.FillRectangle(p, currentSegmentInfo.ValueRectangle);
                    graphics.DrawRectangle(penRectangle, currentSegmentInfo.ValueRectangle);
                }

                // 记录当前选择中的矩形区域显示的信息
                this.m_selectedInfo = new StringBuilder();

                // The summary is built only when the selected bars hold at least one value.
                // Otherwise it stays empty and the panel is closed.
                if (countValue > 0)
                {

                    // 设置提示框架显示数据
                    if (!m_showInfoPanel)
                    {
                        // m_showInfoPanel records that the panel is open, so ShowToCursor is
                        // called once per selection rather than on every redraw.
                        m_showInfoPanel = true;
                        this.m_infoPanel.ShowToCursor();
                    }

                    // The count line is worded by dataset type: a geometry count for point
                    // datasets and a cell count for grids. Other types get no count line.
                    if (this.m_dataset.Type == DatasetType.Point)
                    {
                        this.m_selectedInfo.Append(string.Format(SpatialAnalystResources.String_GeometryCount, countValue));
                    }
                    else if (this.m_dataset.Type == DatasetType.Grid)
                    {
                        this.m_selectedInfo.Append(string.Format(SpatialAnalystResources.String_CellCount, countValue));
                    }

                    this.m_selectedInfo.Append(Environment.NewLine);
                    this.m_selectedInfo.Append(string.Format(SpatialAnalystResources.String_MinValue, this.GetDoubleValueString(statisticalMinValue)));

                    this.m_selectedInfo.Append(Environment.NewLine);
                    this.m_selectedInfo.Append(string.Format(SpatialAnalystResources.String_MaxValue, this.GetDoubleValueString(statisticalMaxValue)));
                }
                else
                {
                    // When the selection becomes empty, the panel is closed once and the flag is
                    // reset, so the next selection reopens it.
                    if (this.m_showInfoPanel)
                    {
                        this.m_showInfoPanel = false;
                        this.m_infoPanel.Close();
                    }
                }

                // Raised on every DrawGraph call, after m_selectedInfo is rebuilt, so handlers can
                // read SelectedInfo right away.
                if (this.m_selectInfoChanged != null)
                {
                    this.m_selectInfoChanged(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制选择区域到统计图中
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawSelectingRectangle(Graphics graphics)
        {
            try
            {
                // 绘制区域选择矩形
                if (this.m_selecting)
                {
                    // The dashed blue outline is drawn only between mouse-down and mouse-up.
                    Pen penSelRec = new Pen(Color.Blue);
                    penSelRec.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                    // 绘制选择矩形
                    graphics.DrawRectangle(penSelRec, this.GetCurrentSelectRectangle());
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制栅格统计图栅格数据个数和栅格最大值，最小值等信息到PictureBox组件对象上
        /// </summary>
        /// <param name="graphics">Graphics图形对象</param>
        private void DrawStatisticInfo(Graphics graphics)
        {
            try
            {
                // 写用户界面上栅格统计图的统计表
                string[] strStatisticInfo = new string[10];
                // Ten lines are formatted from m_elementCurrents, so after a log or arcsine
                // mapping the table shows statistics of the mapped values.
                strStatisticInfo[0] = String.Format(SpatialAnalystResources.String_Count, " " + this.m_elementCurrents.Count);
                strStatisticInfo[1] = String.Format(SpatialAnalystResources.String_MinValue, " " + this.GetDoubleValueString(this.m_elementCurrents.MinValue));
                strStatisticInfo[2] = String.Format(SpatialAnalystResources.String_MaxValue, " " + this.GetDoubleValueString(this.m_elementCurrents.MaxValue));
                strStatisticInfo[3] = String.Format(SpatialAnalystResources.String_MeanValue, " " + this.GetDoubleValueString(this.m_elementCurrents.MeanValue));
                strStatisticInfo[4] = String.Format(SpatialAnalystResources.String_StdDev, " " + this.GetDoubleValueString(this.m_elementCurrents.StdDev));
                strStatisticInfo[5] = String.Format(SpatialAnalystResources.String_Skewness, " " + this.GetDoubleValueString(this.m_elementCurrents.Skewness));
                strStatisticInfo[6] = String.Format(SpatialAnalystResources.String_Kurtosis, " " + this.GetDoubleValueString(this.m_elementCurrents.Kurtosis));
                strStatisticInfo[7] = String.Format(SpatialAnalystResources.String_FirstQuartile, " " + this.GetDoubleValueString(this.m_elementCurrents.FirstQuartile));
                strStatisticInfo[8] = String.Format(SpatialAnalystResources.String_Median, " " + this.GetDoubleValueString(this.m_elementCurrents.Median));
                strStatisticInfo[9] = String.Format(SpatialAnalystResources.String_ThirdQuartile, " " + this.GetDoubleValueString(this.m_elementCurrents.ThirdQuartile));



                // 修改统计信息的状态区域的排版参数
                Font printFont = ((Form)Application.ActiveApplication.MainForm).Font;
                float emSize = 9;
                // Default cell size: 120 wide and 9 high. With spacing 9 and padding 2, each cell
                // is 138 × 19, so the table is 276 × 95 pixels.
                Size tmpSize = new Size(120, (int)emSize);

                // 绘制统计方框的图形区域的字符串格式
                Font printStaticFont = new Font(printFont.Name, emSize, FontStyle.Regular);
                Brush stringBrush = Brushes.Black;
                if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Style2013)
                {
                    printStaticFont = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.Font;
                    emSize = graphics.MeasureString("Text", printStaticFont).Height;
                    // Under the theme, the cell width scales with the measured text height: 75 ×
                    // (height / 8). For example, a height of 16 gives a width of 150.
                    tmpSize = new Size((int)(75.0 * (emSize / 8.0)), (int)emSize);
                    stringBrush = new SolidBrush(Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor); 
                }

                // 设置用户内容的排版参数
                int space = (int)emSize;
                // The horizontal spacing equals the font size, and the vertical padding is a
                // quarter of it.
                int spaceStringFrame = (int)(emSize / 4);
                int frameWidth = space * 2 + tmpSize.Width;
                int frameHeight = spaceStringFrame * 2 + tmpSize.Height + 6;
                int frameRight = this.m_centerRange.Right;
                // The table is two cells wide and aligned with the chart's top-right corner.
                int frameLeft = frameRight - frameWidth * 2;
                int frameTop = this.m_centerRange.Top;
                int frameBottom = frameTop + frameHeight * 5;
                // Alpha 160 gives a semi-transparent white background, so bars beneath the table
                // stay partly visible.
                SolidBrush backgroundBrush = new SolidBrush(Color.FromArgb(160, Color.White));

                // 统计信息的状态子框架的背景
                graphics.FillRectangle(backgroundBrush, Rectangle.FromLTRB(frameLeft, frameTop, frameRight, frameBottom));

                // 统计信息的状态子框架的矩形边框
                Pen penRectangle = new Pen(Color.Black);

                // 画行线
                for (int i = 0; i < 6; i++)
                {
                    // Six horizontal lines bound five rows.
                    graphics.DrawLine(penRectangle,
                                      new Point(frameLeft, frameTop + i * frameHeight),
                                      new Point(frameRight, frameTop + i * frameHeight));
                }

                // 画列线
                for (int i = 0; i < 3; i++)
                {
                    // Three vertical lines bound two columns.
                    graphics.DrawLine(penRectangle,
                                      new Point(frameLeft + i * frameWidth, frameTop),
                                      new Point(frameLeft + i * frameWidth, frameBottom));
                }

                // 向统计信息矩形中插入字符
                for (int i = 0; i < 5; i++)
                {
                    // The left column shows entries 0 to 4 (count, min, max, mean, standard
                    // deviation) and the right column entries 5 to 9 (skewness, kurtosis, first
                    // quartile, median, third quartile). Each is drawn 3 pixels below its row
                    // line.
                    graphics.DrawString(strStatisticInfo[i], printStaticFont, stringBrush,
                                        new Point(frameLeft + space, frameTop + i * frameHeight + 3));

                    graphics.DrawString(strStatisticInfo[i + 5], printStaticFont, stringBrush,
                                        new Point(frameLeft + space + frameWidth, frameTop + i * frameHeight + 3));
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private string GetDoubleValueString(double doubleValue)
        {
            string strValue = string.Empty;
            try
            {
                // Rounds to the program's configured number of decimal places before formatting,
                // so the trimming below only ever removes padding zeros.
                doubleValue = Math.Round(doubleValue, GlobalParameters.DecimalPlaces);

                strValue = string.Format("{0}", doubleValue);

                // Integers such as "100" contain no separator and keep their zeros. A value such
                // as "1.2500" becomes "1.25".
                if (strValue.Contains("."))
                {
                    string trimmed = strValue.TrimEnd('0');
                    strValue = trimmed.TrimEnd('.');
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return strValue;
        }

        /// <summary>
        /// 返回目前选中的矩形区域，用来和个柱状图的矩形区域想比较
        /// 如果有想交这柱状图变成蓝色否则继续保持原来的颜色
        /// </summary>
        /// <returns>选中的矩形区域</returns>
        private Rectangle GetCurrentSelectRectangle()
        {
            // 选择矩形区域
            Rectangle rectangleSelect = Rectangle.Empty;

            try
            {
                // 起点和终点的坐标可能大小颠倒，交换后使矩形的左上角和右下角正确
                int changeState = 0;

                // 选择矩形区域左边横坐标
                int rectangleLeft = this.m_selectStart.X;

                // 选择矩形区域的右边横坐标
                int rectangleRight = this.m_selectEnd.X;

                // Swapping makes drags in any direction give a valid rectangle. For example, start
                // (200, 50) and end (120, 90) give left 120, right 200, top 50, bottom 90.
                if (rectangleLeft > rectangleRight)
                {
                    changeState = rectangleLeft;
                    rectangleLeft = rectangleRight;
                    rectangleRight = changeState;
                }

                // 选择矩形区域上边纵坐标
                int rectangleTop = this.m_selectStart.Y;

                // 选择矩形区域下边纵坐标
                int rectangleBottom = this.m_selectEnd.Y;

                if (rectangleTop > rectangleBottom)
                {
                    changeState = rectangleTop;
                    rectangleTop = rectangleBottom;
                    rectangleBottom = changeState;
                }

                // 构建选择矩形对象
                rectangleSelect = Rectangle.FromLTRB(rectangleLeft, rectangleTop, rectangleRight, rectangleBottom);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            // Rectangle.Empty is returned only if building the rectangle threw.
            return rectangleSelect;
        }
        #endregion
    }
}
