/*
 * Dialog that turns a start value, end value and either a step length or a level count into an
 * ascending or descending array of break values, read through Items once the dialog closes with
 * OK. Assigning Dataset seeds start and end from a grid's minimum and maximum and picks default
 * step and level values from its pixel format. The text box handlers copy edits into private
 * fields and call SetOKButtonEnable, which enables OK only for a usable combination. The OK click
 * is the only place m_items is computed. On load the level count mode is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _FormMoreColorItems : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only during an explicit dispose, then lets
            // the base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LabelSartValue = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxStartValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxEndValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelEndValue = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxStep = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_RadioButtonStep = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_RadioButtonLevel = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_TextBoxLevel = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_LabelSartValue
            // 
            this.m_LabelSartValue.AutoSize = true;
            this.m_LabelSartValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSartValue.Location = new System.Drawing.Point(12, 9);
            this.m_LabelSartValue.Name = "m_LabelSartValue";
            this.m_LabelSartValue.Size = new System.Drawing.Size(65, 12);
            this.m_LabelSartValue.TabIndex = 1;
            this.m_LabelSartValue.Text = "SartValue:";
            this.m_LabelSartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxStartValue
            // 
            this.m_TextBoxStartValue.DecimalDigits = 22;
            this.m_TextBoxStartValue.Location = new System.Drawing.Point(122, 6);
            this.m_TextBoxStartValue.Name = "m_TextBoxStartValue";
            this.m_TextBoxStartValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_TextBoxStartValue.Size = new System.Drawing.Size(160, 21);
            this.m_TextBoxStartValue.TabIndex = 2;
            this.m_TextBoxStartValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxStartValue.Value = 0D;
            this.m_TextBoxStartValue.TextChanged += new System.EventHandler(this.m_TextBoxStartValue_TextChanged);
            // 
            // m_TextBoxEndValue
            // 
            this.m_TextBoxEndValue.DecimalDigits = 22;
            this.m_TextBoxEndValue.Location = new System.Drawing.Point(122, 33);
            this.m_TextBoxEndValue.Name = "m_TextBoxEndValue";
            this.m_TextBoxEndValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_TextBoxEndValue.Size = new System.Drawing.Size(160, 21);
            this.m_TextBoxEndValue.TabIndex = 4;
            this.m_TextBoxEndValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxEndValue.Value = 0D;
            this.m_TextBoxEndValue.TextChanged += new System.EventHandler(this.m_TextBoxEndValue_TextChanged);
            // 
            // m_LabelEndValue
            // 
            this.m_LabelEndValue.AutoSize = true;
            this.m_LabelEndValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEndValue.Location = new System.Drawing.Point(12, 36);
            this.m_LabelEndValue.Name = "m_LabelEndValue";
            this.m_LabelEndValue.Size = new System.Drawing.Size(59, 12);
            this.m_LabelEndValue.TabIndex = 3;
            this.m_LabelEndValue.Text = "EndValue:";
            // 
            // m_TextBoxStep
            // 
            this.m_TextBoxStep.DecimalDigits = 22;
            this.m_TextBoxStep.Location = new System.Drawing.Point(122, 60);
            this.m_TextBoxStep.MinValue = 0D;
            this.m_TextBoxStep.Name = "m_TextBoxStep";
            this.m_TextBoxStep.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_TextBoxStep.Size = new System.Drawing.Size(160, 21);
            this.m_TextBoxStep.TabIndex = 6;
            this.m_TextBoxStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxStep.Value = 0D;
            this.m_TextBoxStep.TextChanged += new System.EventHandler(this.m_TextBoxStep_TextChanged);
            // 
            // m_RadioButtonStep
            // 
            this.m_RadioButtonStep.AutoSize = true;
            this.m_RadioButtonStep.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioButtonStep.Checked = true;
            this.m_RadioButtonStep.Location = new System.Drawing.Point(14, 62);
            this.m_RadioButtonStep.Name = "m_RadioButtonStep";
            this.m_RadioButtonStep.Size = new System.Drawing.Size(89, 16);
            this.m_RadioButtonStep.TabIndex = 5;
            this.m_RadioButtonStep.TabStop = true;
            this.m_RadioButtonStep.Text = "StepLength:";
            this.m_RadioButtonStep.UseVisualStyleBackColor = false;
            this.m_RadioButtonStep.CheckedChanged += new System.EventHandler(this.m_RadioButtonStep_CheckedChanged);
            // 
            // m_RadioButtonLevel
            // 
            this.m_RadioButtonLevel.AutoSize = true;
            this.m_RadioButtonLevel.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioButtonLevel.Location = new System.Drawing.Point(14, 89);
            this.m_RadioButtonLevel.Name = "m_RadioButtonLevel";
            this.m_RadioButtonLevel.Size = new System.Drawing.Size(83, 16);
            this.m_RadioButtonLevel.TabIndex = 7;
            this.m_RadioButtonLevel.Text = "LeverCount";
            this.m_RadioButtonLevel.UseVisualStyleBackColor = false;
            // 
            // m_TextBoxLevel
            // 
            this.m_TextBoxLevel.DecimalDigits = 22;
            this.m_TextBoxLevel.Location = new System.Drawing.Point(122, 87);
            this.m_TextBoxLevel.MaxValue = 2147483647D;
            this.m_TextBoxLevel.MinValue = 0D;
            this.m_TextBoxLevel.Name = "m_TextBoxLevel";
            this.m_TextBoxLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_TextBoxLevel.Size = new System.Drawing.Size(160, 21);
            this.m_TextBoxLevel.TabIndex = 8;
            this.m_TextBoxLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxLevel.Value = 0D;
            this.m_TextBoxLevel.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_TextBoxLevel.TextChanged += new System.EventHandler(this.m_TextBoxLevel_TextChanged);
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(122, 125);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 10;
            this.m_ButtonOK.Text = "ok";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.m_ButtonOK_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(207, 125);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 11;
            this.m_ButtonCancel.Text = "cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.m_ButtonCancel_Click);
            // 
            // _FormMoreColorItems
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(298, 160);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.Controls.Add(this.m_RadioButtonLevel);
            this.Controls.Add(this.m_TextBoxLevel);
            this.Controls.Add(this.m_RadioButtonStep);
            this.Controls.Add(this.m_TextBoxStep);
            this.Controls.Add(this.m_TextBoxEndValue);
            this.Controls.Add(this.m_LabelEndValue);
            this.Controls.Add(this.m_TextBoxStartValue);
            this.Controls.Add(this.m_LabelSartValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMoreColorItems";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormMoreColorItems";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_LabelSartValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxStartValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxEndValue;
        private SuperMap.Desktop.UI.UILabel m_LabelEndValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxStep;
        private SuperMap.Desktop.UI.UIRadioButton m_RadioButtonStep;
        private SuperMap.Desktop.UI.UIRadioButton m_RadioButtonLevel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxLevel;
        private SuperMap.Desktop.UI.UIButton m_ButtonOK;
        private SuperMap.Desktop.UI.UIButton m_ButtonCancel;
     
        /// <summary>
        /// 赋值时记录数据集，根据数据集读取初始值，极值等。
        /// </summary>
        public DatasetGrid Dataset
        {
            get
            {
                return m_datasetGrid;
            }
            set
            {
                m_datasetGrid = value;
                // A null grid leaves the current values untouched but still refreshes the OK
                // button state.
                if (m_datasetGrid != null)
                {
                    m_startValue = m_datasetGrid.MinValue;
                    m_endValue = m_datasetGrid.MaxValue;
                    this.m_TextBoxStartValue.Value = this.m_startValue;
                    this.m_TextBoxEndValue.Value = this.m_endValue;
                    double length = this.m_endValue - this.m_startValue;
                    // Integer pixel formats get an integer step. For example, min 0 and max 100
                    // give length 100, above 32, so the step is Round(100 / 32) = Round(3.125) =
                    // 3. A length of 20 gives 1, and a zero or negative length gives 0.
                    if (m_datasetGrid.PixelFormat != PixelFormat.Single && m_datasetGrid.PixelFormat != PixelFormat.Double)
                    {
                        this.m_TextBoxStep.ValueType = TextBoxNumeric.NumericType.Integer;
                        if (length <= 0)
                        {
                            this.m_TextBoxStep.Value = 0;
                        }
                        else if (length <= 32)
                        {
                            this.m_TextBoxStep.Value = 1;
                        }
                        else
                        {
                            this.m_TextBoxStep.Value = Math.Round(length / 32);
                        }
                        // Copied explicitly here; the floating-point branch below sets only the
                        // text box value.
                        this.m_step = this.m_TextBoxStep.Value;
                    }
                    else
                    {
                        // Floating-point grids get a fractional step of one thirty-second of the
                        // range, for example 0 to 1 gives 0.03125.
                        this.m_TextBoxStep.ValueType = TextBoxNumeric.NumericType.Double;
                        //实数的时候取相应的范围控制一个阈值
                        this.m_TextBoxStep.Value = (this.m_endValue - this.m_startValue) / 32;
                    }
                    // The default level count is capped by the range. For example, a one-bit grid
                    // with min 0 and max 1 gets Min(2, 1) = 1 level, and a 0 to 100 grid of
                    // another format gets 32.
                    if (m_datasetGrid.PixelFormat == PixelFormat.UBit1)
                    {
                        //二值图象 阈值不超过2
                        this.m_TextBoxLevel.Value = Math.Min(2, length);
                    }
                    else if (m_datasetGrid.PixelFormat == PixelFormat.UBit4)
                    {
                        //灰度图象 阈值不超过16
                        this.m_TextBoxLevel.Value = Math.Min(16, length);
                    }
                    else
                    {
                        //其他像素格式 阈值不超过32
                        this.m_TextBoxLevel.Value = Math.Min(32, length);
                    }
                    // Truncated to int, so a fractional range such as 0.5 gives zero levels, and
                    // SetOKButtonEnable then keeps OK disabled in level mode.
                    this.m_level = (int)this.m_TextBoxLevel.Value;
                }
                SetOKButtonEnable();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormMoreColorItems()
        {
            InitializeComponent();
            // Replaces the designer placeholder captions with localized resource strings.
            this.Text = Properties.RealspaceViewResources.String_Button_AddRange;
            this.m_LabelSartValue.Text = Properties.RealspaceViewResources.String_Label_StartValue;
            this.m_LabelEndValue .Text= Properties.RealspaceViewResources.String_Label_EndValue;
            this.m_RadioButtonStep .Text= Properties.RealspaceViewResources.String_Label_Step;
            this.m_RadioButtonLevel.Text = Properties.RealspaceViewResources.String_Label_Level;
            this.m_ButtonOK.Text = Properties.Resources.String_Button_OK;
            this.m_ButtonCancel.Text = Properties.Resources.String_Button_Cancel;
            // Mode selection is deferred to Load, overriding the designer's default of step mode.
            this.Load += new EventHandler(_FormMoreColorItems_Load);
        }

        /// <summary>
        /// 界面加载的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormMoreColorItems_Load(object sender, EventArgs e)
        {
            // Checking the level button unchecks the step button, whose CheckedChanged handler
            // then disables the step box and enables the level box.
            this.m_RadioButtonLevel.Checked = true;
        }

        /// <summary>
        /// 制块的边界数组
        /// </summary>
        internal double[] Items
        {
            // Null until OK has been clicked, so callers read it only after an OK dialog result.
            get
            {
                return m_items;
            }
        }

        /// <summary>
        /// 显示或设置 CustomRange 对象的起始值
        /// </summary>
        internal double StartValue
        {
            get
            {
                return this.m_startValue;
            }
            set
            {
                // The field is set directly and the box is updated through its Text, not its
                // Value.
                this.m_startValue = value;
                this.m_TextBoxStartValue.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// 显示或设置 CustomRange 对象的结束值.
        /// </summary>
        internal double EndValue
        {
            get
            {
                return this.m_endValue;
            }
            set
            {
                this.m_endValue = value;
                this.m_TextBoxEndValue.Text = value.ToString();
            }
        }


        /// <summary>
        /// ok按钮对应的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            // The result is set before computing, and Close runs last, so Items is filled by the
            // time the caller sees OK.
            this.DialogResult = DialogResult.OK;
            if (this.m_RadioButtonStep.Checked)
            {
                // With equal ends the array is m_level values spaced by the step from the start.
                if (m_endValue == m_startValue)
                {
                    m_items = new double[m_level];
                    for (int i = 0; i < m_level; i++)
                    {
                        m_items[i] = this.m_startValue + m_step * i;
                    }
                }
                else if (m_startValue < m_endValue)
                {
                    // The step's sign is forced to point from start toward end, so a negative
                    // entry cannot produce an endless loop.
                    m_step = Math.Abs(m_step);
                    List<double> items = new List<double>();
                    double value = this.m_startValue;
                    int index = 0;
                    // Values are added until they reach the end or come within tolerance of it.
                    // For example, 0 to 10 with step 3 gives 0, 3, 6, 9 and then 10; with step 5
                    // it gives 0, 5 and 10. The tolerance check keeps a value a rounding error
                    // below 10 from appearing next to 10 itself.
                    while (value < m_endValue && !Toolkit.IsZero(m_endValue - value))
                    {
                        items.Add(value);
                        index++;
                        value = this.m_startValue + m_step * index;
                    }
                    // The end value is always appended, so the last interval can be shorter than
                    // the step.
                    items.Add(m_endValue);
                    m_items = items.ToArray();
                }
                else
                {
                    // Descending mirror of the branch above. For example, 10 to 0 with step 3
                    // gives 10, 7, 4, 1 and then 0.
                    m_step = -Math.Abs(m_step);
                    List<double> items = new List<double>();
                    double value = this.m_startValue;
                    int index = 0;
                    while (value > m_endValue && !Toolkit.IsZero(value - m_endValue))
                    {
                        items.Add(value);
                        index++;
                        value = this.m_startValue + m_step * index;
                    }
                    items.Add(m_endValue);
                    m_items = items.ToArray();
                }
            }
            else
            {
                // 算步距。
                m_level = Math.Abs(m_level);
                m_items = new double[m_level];
                // The end value itself is not included. For example, 0 to 100 with 4 levels gives
                // step 25 and items 0, 25, 50, 75.
                m_step = (m_endValue - m_startValue) / m_level;
                for (int i = 0; i < m_level; i++)
                {
                    m_items[i] = m_startValue + m_step * i;
                }
            }
            this.Close();
        }

        /// <summary>
        /// 点击cancel按钮的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching m_items, so Items keeps its previous value or null.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 初始值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxStartValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reads the parsed Value rather than the raw text, then re-evaluates whether OK is
                // allowed.
                m_startValue = this.m_TextBoxStartValue.Value;
                SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结束值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxEndValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same sync for the end value.
                m_endValue = this.m_TextBoxEndValue.Value;
                SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 留空距离
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxStep_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The step field follows the box even while step mode is off, but it is only used
                // when step mode is checked.
                m_step = m_TextBoxStep.Value;
                SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 分级数目的文本改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextBoxLevel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Cast to int, so a fractional value is truncated toward zero.
                m_level = (int)m_TextBoxLevel.Value;
                SetOKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 留空距离的选中状态改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_RadioButtonStep_CheckedChanged(object sender, EventArgs e)
        {
            // The radio buttons are exclusive, so this handler also runs when level mode is chosen
            // and switches which box is editable.
            if (this.m_RadioButtonStep.Checked)
            {
                m_TextBoxStep.Enabled = true;
                m_TextBoxLevel.Enabled = false;
            }
            else
            {
                m_TextBoxStep.Enabled = false;
                m_TextBoxLevel.Enabled = true;
            }
            SetOKButtonEnable();
        }

        /// <summary>
        /// 设置OK按钮是否可用
        /// </summary>
        private void SetOKButtonEnable()
        {
            bool enable = false;
            // Start and end equal within tolerance always disable OK, whichever mode is chosen.
            if (!Toolkit.IsZero(m_startValue - m_endValue))
            {
                if (m_RadioButtonStep.Checked)
                {
                    // The active mode's box must report no input error and hold a nonzero value;
                    // the inactive box is ignored.
                    if (m_TextBoxStep.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
                    {
                        enable = !Toolkit.IsZero(m_step);
                    }
                }
                else if (m_RadioButtonLevel.Checked)
                {
                    if (m_TextBoxLevel.CurrentErrorType == TextBoxNumeric.ErrorType.OK)
                    {
                        enable = !Toolkit.IsZero(m_level);
                    }
                }
            }
            m_ButtonOK.Enabled = enable;
        }
        

        
        #region 私有字段

        /// <summary>
        /// 初始值
        /// </summary>
        private double m_startValue;

        /// <summary>
        /// 结束值
        /// </summary>
        private double m_endValue;

        /// <summary>
        /// 分级数目
        /// </summary>
        private int m_level;

        /// <summary>
        /// 留空距离
        /// </summary>
        private double m_step;

        /// <summary>
        /// 记录数据集，为改变初始值提供依据
        /// </summary>
        private DatasetGrid m_datasetGrid;

        /// <summary>
        /// 分块数据
        /// </summary>
        private double[] m_items;

        #endregion
    }
}
