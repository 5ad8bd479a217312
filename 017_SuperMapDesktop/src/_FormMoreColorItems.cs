/*
 * Dialog that builds an array of break values between a start and an end value, using either a
 * fixed step or a level count, and exposes the array through Items after OK. Setting Dataset seeds
 * the start and end from the grid's min and max and picks a default step and level count from its
 * pixel format. Each text box's TextChanged handler copies the box's value into a field and
 * re-runs SetOKButtonEnable, which gates OK. m_ButtonOK_Click then computes the values from those
 * fields, not from the boxes. Load checks the level radio button, so level mode is active when the
 * dialog appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormMoreColorItems : UI.UIForm
    {
        /// <summary>
        /// Filled only by m_ButtonOK_Click, so it stays null until OK is clicked.
        /// </summary>
        double[] m_items;

        public _FormMoreColorItems()
        {
            InitializeComponent();
            this.Text = MapViewResources.String_MoreColorItemsTitle;
            // Each provider anchors its icon at the middle left of one box, and the negative
            // padding of -20 pulls the icon inward so it overlaps the box.
            this.m_startValueProvider = new ErrorProvider();
            this.m_startValueProvider.SetIconAlignment(this.m_TextBoxStartValue, ErrorIconAlignment.MiddleLeft);
            this.m_startValueProvider.SetIconPadding(this.m_TextBoxStartValue, -20);
            this.m_startValueProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            this.m_endValueProvider = new ErrorProvider();
            this.m_endValueProvider.SetIconAlignment(this.m_TextBoxEndValue, ErrorIconAlignment.MiddleLeft);
            this.m_endValueProvider.SetIconPadding(this.m_TextBoxEndValue, -20);
            this.m_endValueProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            this.m_stepProvider = new ErrorProvider();
            this.m_stepProvider.SetIconAlignment(this.m_TextBoxStep, ErrorIconAlignment.MiddleLeft);
            this.m_stepProvider.SetIconPadding(this.m_TextBoxStep, -20);
            this.m_stepProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            this.m_levelProvider = new ErrorProvider();
            this.m_levelProvider.SetIconAlignment(this.m_TextBoxLevel, ErrorIconAlignment.MiddleLeft);
            this.m_levelProvider.SetIconPadding(this.m_TextBoxLevel, -20);
            this.m_levelProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;

            this.m_LabelSartValue.Text = MapViewResources.String_ColorTable_StartValue;
            this.m_LabelEndValue.Text = MapViewResources.String_ColorTable_EndValue;
            this.m_RadioButtonStep.Text = MapViewResources.String_ColorTable_Step;
            this.m_RadioButtonLevel.Text = MapViewResources.String_ColorTable_Level;
            this.m_ButtonOK.Text = Resources.String_Button_OK;
            this.m_ButtonCancel.Text = Resources.String_Button_Cancel;
            // The designer starts with the step radio checked, so a disabled level box matches
            // step mode until Load switches modes.
            this.m_ButtonOK.Enabled = false;
            this.m_TextBoxLevel.Enabled = false;
            this.m_errorString = string.Format(MapViewResources.String_DoubleFormat, double.MaxValue, double.MinValue);
            // The resource text holds the two-character sequence \n, and Replace turns it into a
            // real line break.
            this.m_errorString = this.m_errorString.Replace("\\n", "\n");

            this.m_errorInt = string.Format(MapViewResources.String_IntFormat, short.MaxValue, "1");
            this.m_errorInt = this.m_errorInt.Replace("\\n", "\n");
            this.Load += new EventHandler(_FormMoreColorItems_Load);
        }

        void _FormMoreColorItems_Load(object sender, EventArgs e)
        {
            // Both radio buttons share the form as parent, so checking this one unchecks the step
            // button. The step button's CheckedChanged handler then enables the level box,
            // disables the step box and re-evaluates OK.
            this.m_RadioButtonLevel.Checked = true;
        }

        public DatasetGrid Dataset
        {
            get
            {
                return m_datasetGrid;
            }
            set
            {
                this.m_datasetGrid = value;
                if (this.m_datasetGrid != null)
                {
                    this.m_startValue = this.m_datasetGrid.MinValue;
                    this.m_endValue = this.m_datasetGrid.MaxValue;

                    this.m_TextBoxStartValue.Value = this.m_startValue;
                    this.m_TextBoxEndValue.Value = this.m_endValue;
                    double range = this.m_endValue - this.m_startValue;
                    // Integer pixel formats get an integer step aimed at about 32 classes. A range
                    // ≤ 0 gives 0 and a range up to 32 gives 1; otherwise the step is range/32
                    // rounded. For example, min 0 and max 255 give 255/32 = 7.97, so the step is
                    // 8.
                    if (m_datasetGrid.PixelFormat != PixelFormat.DOUBLE && m_datasetGrid.PixelFormat != PixelFormat.SINGLE)
                    {
                        this.m_TextBoxStep.ValueType = UI.TextBoxNumeric.NumericType.Integer;

                        //设置起始值
                        if (range <= 0)
                        {
                            this.m_TextBoxStep.Value = 0;
                        }
                        else if (range <= 32)
                        {
                            this.m_TextBoxStep.Value = 1;
                        }
                        else
                        {
                            this.m_TextBoxStep.Value = Math.Round(range / 32);
                        }
                        this.m_step = this.m_TextBoxStep.Value;
                    }
                    else
                    {
                        // Floating formats get a step of exactly range/32. For example, 0 to 1
                        // gives 0.03125.
                        this.m_TextBoxStep.ValueType = UI.TextBoxNumeric.NumericType.Double;
                        this.m_TextBoxStep.Value = (this.m_endValue - this.m_startValue) / 32;

                    }
                    //设置等级数
                    if (this.m_datasetGrid.PixelFormat == PixelFormat.UBIT1)
                    {
                        this.m_TextBoxLevel.Value = Math.Min(2, range);
                    }
                    else if (this.m_datasetGrid.PixelFormat == PixelFormat.UBIT4)
                    {
                        this.m_TextBoxLevel.Value = Math.Min(16, range);
                    }
                    else
                    {
                        this.m_TextBoxLevel.Value = Math.Min(32, range);
                    }

                    //设置等级数就以为不是设置步长
                    this.m_level = (int)this.m_TextBoxLevel.Value;
                }
            }
        }



        /// <summary>
        /// Read this only after the dialog returned OK; otherwise it is null or holds the last
        /// computed array.
        /// </summary>
        internal double[] Items
        {
            get
            {
                return this.m_items;
            }
        }

        internal double StartValue
        {
            get
            {
                return this.m_startValue;
            }
            set
            {
                this.m_startValue = value;
                // Setting Text raises the box's TextChanged, which reads the value back into
                // m_startValue and re-checks OK.
                this.m_TextBoxStartValue.Text = Convert.ToString(value);
            }
        }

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

        private void m_ButtonOK_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set before the values are computed, and Close at the end returns
            // control to the caller.
            this.DialogResult = DialogResult.OK;
            if (this.m_RadioButtonStep.Checked)
            {
                // With equal ends, m_level values are spaced by m_step from the start. With the
                // default 32 levels, start 5 and step 1, this gives 5, 6, …, 36.
                if (this.m_endValue == this.m_startValue)
                {
                    this.m_items = new double[this.m_level];

                    for (int i = 0; i < this.m_level; i++)
                    {
                        this.m_items[i] = this.m_startValue + this.m_step * i;
                    }
                }
                else if (this.m_startValue < this.m_endValue)
                {
                    // In ascending order the step is forced positive. Each value is computed as
                    // start + step × index rather than by repeated addition, so rounding error
                    // does not pile up. The loop stops once a value reaches the end or comes
                    // within Toolkit.IsZero of it, and the end is then appended exactly. For
                    // example, 0 to 10 with step 3 gives 0, 3, 6, 9, 10, and 0 to 9 gives 0, 3, 6,
                    // 9.
                    m_step = Math.Abs(m_step);
                    List<double> items = new List<double>();
                    double value = this.m_startValue;
                    int index = 0;
                    while (value < this.m_endValue && !Toolkit.IsZero(this.m_endValue - value))
                    {
                        items.Add(value);
                        index++;
                        value = this.m_startValue + this.m_step * index;
                    }
                    items.Add(this.m_endValue);
                    this.m_items = items.ToArray();
                }
                else
                {
                    // Descending mirror of the branch above with a negative step. For example, 10
                    // to 0 with step 4 gives 10, 6, 2, 0.
                    this.m_step = -Math.Abs(this.m_step);
                    List<double> items = new List<double>();
                    double value = this.m_startValue;
                    int index = 0;
                    while (value > this.m_endValue && !Toolkit.IsZero(value - this.m_endValue))
                    {
                        items.Add(value);
                        index++;
                        value = this.m_startValue + this.m_step * index;
                    }
                    items.Add(this.m_endValue);
                    this.m_items = items.ToArray();

                }
            }
            else
            {
                // Level mode splits the span into m_level equal parts and emits their lower
                // bounds, so the end value itself is not included. For example, 0 to 100 with 4
                // levels gives step 25 and the values 0, 25, 50, 75.
                this.m_level = Math.Abs(this.m_level);
                this.m_items = new double[m_level];

                //计算平均步长值
                this.m_step = (this.m_endValue - this.m_startValue) / this.m_level;

                for (int i = 0; i < this.m_level; i++)
                {
                    this.m_items[i] = this.m_startValue + this.m_step * i;
                }
            }
            this.Close();
        }

        private void m_ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each edit updates m_startValue immediately, so the OK click always uses the latest typed
        /// value. An exception is written to the application output as a stack trace instead of
        /// escaping the event.
        /// </summary>
        private void m_TextBoxStartValue_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_startValue = this.m_TextBoxStartValue.Value;
                this.SetOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxEndValue_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_endValue = this.m_TextBoxEndValue.Value;
                this.SetOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        private void m_TextBoxStep_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_step = this.m_TextBoxStep.Value;
                this.SetOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxLevel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The level box is integer-typed, so the cast keeps the whole count.
                this.m_level = (int)this.m_TextBoxLevel.Value;
                this.SetOKButtonEnable();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        private void m_RadioButtonStep_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the box for the chosen mode stays editable. OK is re-checked because the
            // deciding field changes with the mode.
            if (this.m_RadioButtonStep.Checked)
            {
                this.m_TextBoxStep.Enabled = true;
                this.m_TextBoxLevel.Enabled = false;
            }
            else
            {
                this.m_TextBoxStep.Enabled = false;
                this.m_TextBoxLevel.Enabled = true;
            }
            this.SetOKButtonEnable();
        }

        /// <summary>
        /// 设置OK按钮是否可用。
        /// </summary>
        private void SetOKButtonEnable()
        {
            // OK is enabled only when start and end differ beyond Toolkit.IsZero's tolerance, the
            // active mode's box reports no error, and its step or level is nonzero. For example,
            // start 0, end 100 and level 0 leave OK disabled.
            bool enable = false;
            //最大值和最小值不能相等
            if (!Toolkit.IsZero(this.m_startValue - this.m_endValue))
            {
                if (this.m_RadioButtonStep.Checked)
                {
                    //检查步长
                    if (this.m_TextBoxStep.CurrentErrorType == UI.TextBoxNumeric.ErrorType.NONE)
                    {
                        enable = !Toolkit.IsZero(this.m_step);
                    }
                }
                else if (this.m_RadioButtonLevel.Checked)
                {
                    //检查等级
                    if (this.m_TextBoxLevel.CurrentErrorType == UI.TextBoxNumeric.ErrorType.NONE)
                    {
                        enable = !Toolkit.IsZero(this.m_level);
                    }
                }
            }
            this.m_ButtonOK.Enabled = enable;
        }

        /// <summary>
        /// Backing field for Dataset, kept only so the getter can return the last grid assigned.
        /// </summary>
        private DatasetGrid m_datasetGrid;
    }

}
