/*
 * Lets the user choose a list of evenly spaced contour values between a start and an end value for
 * a grid dataset. On load it fills start and end with the grid's minimum and maximum and picks a
 * rounded default span with a matching count. Typing in the span box recomputes the count, and
 * typing in the count box recomputes the span. OK steps from start by span up to end, stores the
 * values in ListResultValue and sets DialogResult to OK for the caller to read. Exceptions in each
 * step are caught and their stack trace is written to the application output.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System;
using System.Collections.Generic;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格表面积分析-等值区域分析对话框
    /// </summary>
    public partial class _FormSurfaceExtractRangeValue : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Source of the default start, end and span. May be null, in which case no defaults are
        /// filled in.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        /// <summary>
        /// Empty until OK is clicked, then replaced by the list that CountValues builds.
        /// </summary>
        private List<double> m_listResultValue;

        /// <summary>
        /// 栅格表面积分析-等值区域分析对话框构造函数
        /// </summary>
        ///<param name="datasetGrid">栅格数据集</param>
        public _FormSurfaceExtractRangeValue(DatasetGrid datasetGrid)
        {
            // Must run before InitializeResources, which sets text on the labels and buttons this
            // call creates.
            InitializeComponent();
            this.InitializeResources();
            this.m_datasetGrid = datasetGrid;
            this.m_listResultValue = new List<double>();
            // LostFocus is attached here instead of in InitializeComponent, next to the
            // TextChanged handlers.
            this.m_nTextBoxIsoCount.LostFocus += new EventHandler(m_nTextBoxIsoCount_LostFocus);
        }

        private void _FormSurfaceExtractRangeValue_Load(object sender, EventArgs e)
        {
            try
            {
                // With no grid the boxes keep their InitializeComponent settings.
                if (this.m_datasetGrid != null)
                {
                    this.SetDefaultValue();
                }
                this.m_buttonOK.Enabled = this.EnableOK;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_AddRange_Capital;
                this.m_labelStartValue.Text = SpatialAnalystResources.String_StartValue;
                this.m_labelEndValue.Text = SpatialAnalystResources.String_SurfaceAnalyst_EndValue;
                this.m_labelIsoCount.Text = SpatialAnalystResources.String_SurfaceAnalyst_IsoCount;
                this.m_labelIsoSpan.Text = SpatialAnalystResources.String_SurfaceAnalyst_IsoSpan;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取等值线值列表
        /// </summary>
        internal List<double> ListResultValue
        {
            get
            {
                return this.m_listResultValue;
            }
        }

        /// <summary>
        /// 判断确定按钮是否可用
        /// </summary>
        private bool EnableOK
        {
            get
            {
                bool enable = false;
                try
                {
                    // Checks only that the start, end and span boxes contain text, not their
                    // values or the count box. A zero or negative span still enables OK, and
                    // CountValues then returns an empty list.
                    if (!this.m_nTextBoxIsoSpan.Text.Equals(string.Empty) && !this.m_nTextBoxStartValue.Text.Equals(string.Empty) && !this.m_nTextBoxEndValue.Text.Equals(string.Empty))
                    {
                        enable = true;
                    }
                }
                catch (System.Exception ex)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
                }
                return enable;
            }
        }

        /// <summary>
        /// 根据输入的值计算出等值线数目
        /// </summary>
        private int GetResultCount()
        {
            int resultCount = 0;
            try
            {
                double isoSpan = this.m_nTextBoxIsoSpan.Value;
                double difValue = this.m_nTextBoxEndValue.Value - this.m_nTextBoxStartValue.Value;
                if (isoSpan > 0 && difValue >= 0)
                {
                    // Example: start 0, end 100, span 30 gives 100 / 30 = 3.33, truncated to 3,
                    // plus 1 = 4 values (0, 30, 60, 90). A non-positive span or an end below start
                    // leaves the result at 0.
                    resultCount = (int)Math.Truncate((difValue / isoSpan)) + 1;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return resultCount;
        }

        /// <summary>
        /// 分段值计算
        /// </summary>
        /// <returns></returns>
        private double GetResultSpan()
        {
            // Stays -1 when the range is not positive or the count is below 1, and that -1 is
            // written into the span box by the callers.
            double isoSpan = -1;
            try
            {
                int isoCount = (int)this.m_nTextBoxIsoCount.Value;
                double difValue = this.m_nTextBoxEndValue.Value - this.m_nTextBoxStartValue.Value;
                if (difValue > 0)
                {
                    if (isoCount > 1)
                    {
                        // Count values include both ends, so there are count - 1 gaps. Example:
                        // start 0, end 100, count 5 gives 100 / 4 = 25, so the values are 0, 25,
                        // 50, 75, 100.
                        isoSpan = difValue / (isoCount - 1);
                    }
                    if (isoCount == 1)
                    {
                        // A span larger than the range means stepping from start passes end at
                        // once, so only the start value is produced.
                        isoSpan = difValue + 1;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return isoSpan;
        }

        /// <summary>
        /// 取得分段间距默认值
        /// </summary>
        private double GetDefaultSpan()
        {
            double span = 0;
            try
            {
                // The range is split into about 12 parts, and the part size is then rounded down
                // to a step that is easy to read.
                double defaultNum = 12;
                double tempSpan = this.m_datasetGrid.MaxValue - this.m_datasetGrid.MinValue;
                // A grid whose minimum equals its maximum gives span 0.
                if (tempSpan > 0)
                {
                    double tempCount = tempSpan / defaultNum;
                    // Rounding rules: a part of 1 or less is kept as is, 1 to 10 is truncated to
                    // an integer, 10 to 100 is rounded down to a multiple of 10, and above 100 to
                    // a multiple of 100. Example: range 1000 gives 83.33 and span 80; range 12
                    // gives exactly 1, which falls to the else branch and stays 1.
                    if (tempCount > 1 && tempCount <= 10)
                    {
                        span = (int)tempCount;
                    }
                    else if (tempCount > 10 && tempCount <= 100)
                    {
                        span = ((int)(tempCount / 10)) * 10;
                    }
                    else if (tempCount > 100)
                    {
                        span = ((int)(tempCount / 100)) * 100;
                    }
                    else
                    {
                        span = tempCount;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return span;
        }

        /// <summary>
        /// 设置相关控件的默认值
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                double span = this.GetDefaultSpan();
                int count = 0;
                // Count stays 0 when the default span is 0, which matches GetResultCount returning
                // 0 for a non-positive span.
                if (span > 0)
                {
                    // Truncates the quotient of range and span, so the count matches
                    // GetResultCount for the default span. Example: range 1000 with span 80 gives
                    // 1000 / 80 = 12.5, so the count is 13.
                    count = ((int)Math.Truncate((this.m_datasetGrid.MaxValue - this.m_datasetGrid.MinValue) / span)) + 1;
                }

                this.m_nTextBoxEndValue.Value = this.m_datasetGrid.MaxValue;
                this.m_nTextBoxStartValue.Value = this.m_datasetGrid.MinValue;
                this.m_nTextBoxIsoSpan.Value = span;
                this.m_nTextBoxIsoCount.Value = count;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 计算等值线
        /// </summary>
        private List<double> CountValues()
        {
            List<double> isoValues = new List<double>();
            try
            {
                double startValue = this.m_nTextBoxStartValue.Value;
                double endValue = this.m_nTextBoxEndValue.Value;
                double isoSpan = this.m_nTextBoxIsoSpan.Value;
                if (isoSpan > 0)
                {
                    // End is included when a step lands on it exactly. If start is greater than
                    // end, the list is empty. Example: start 0, end 100, span 25 gives 0, 25, 50,
                    // 75, 100.
                    while (startValue <= endValue)
                    {
                        isoValues.Add(startValue);
                        startValue = startValue + isoSpan;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return isoValues;
        }

        #region 事件
        /// <summary>
        /// 确定按钮点击事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Focus();
                // The values are read from the boxes at click time, so whatever the span box holds
                // decides the list, not the count box.
                this.m_listResultValue = this.CountValues();
                // Setting DialogResult closes the modal dialog, after which the caller can read
                // ListResultValue.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The result list is left as it was, so a caller that checks DialogResult gets no
                // new values.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Changing start only refreshes the OK button. Span and count are not recomputed here, so
        /// they can fall out of step until the span or count box is edited or the count box loses
        /// focus.
        /// </summary>
        private void m_nTextBoxStartValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonOK.Enabled = this.EnableOK;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Like the start handler, this only refreshes the OK button and leaves span and count
        /// untouched.
        /// </summary>
        private void m_nTextBoxEndValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonOK.Enabled = this.EnableOK;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_nTextBoxIsoSpan_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputes only while the user is editing this box. If setting the count from
                // code raises its TextChanged, the count handler's own Focused check keeps it from
                // writing the span back.
                if (this.m_nTextBoxIsoSpan.Focused)
                {
                    this.m_nTextBoxIsoCount.Value = this.GetResultCount();
                    this.m_buttonOK.Enabled = this.EnableOK;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirror of the span handler: the user's count drives the span, and the Focused check
        /// applies to this box.
        /// </summary>
        private void m_nTextBoxIsoCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_nTextBoxIsoCount.Focused)
                {
                    this.m_nTextBoxIsoSpan.Value = this.GetResultSpan();
                    this.m_buttonOK.Enabled = this.EnableOK;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void m_nTextBoxIsoCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Recomputes the span when leaving the count box if the count no longer matches
                // the span, whatever the focus state during typing.
                if (this.GetResultCount() != (int)this.m_nTextBoxIsoCount.Value)
                {
                    this.m_nTextBoxIsoSpan.Value = this.GetResultSpan();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        #endregion
    }
}
