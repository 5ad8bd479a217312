/*
 * Dialog that turns a begin value, an end value and either a step length or a step count into an
 * arithmetic series of doubles. A pair of radio buttons, exposed through Method, chooses the mode.
 * The field that is not the active input is made read-only and kept in step by UpdateControls,
 * which the value-changed handlers call only for edits in the focused control. On load the dialog
 * starts in count mode with 32 steps. The caller sets the properties, shows the dialog and reads
 * the series from GetValues, which recomputes it from the current control values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 一个若要求，
    /// 添加渐变色，从起始到结束，有两种方式。
    /// 添加分段色，分段的强制数量或间隔。
    /// 是否分段由外部控制，尾部是否强制相等由内部的一个控件控制。
    /// </summary>
    internal partial class FormColorAddRange : UIForm
    {
        /// <summary>
        /// The values start at 1, so default(ClaculateMethod) is not defined; the Method setter
        /// turns any undefined value into StepCount.
        /// </summary>
        public enum ClaculateMethod
        {
            StepLength = 1,//根据起始值、结束值和步长计算。
            StepCount = 2//根据起始值、结束值和数量计算。
        }

        const int m_defaultColorCount = 32;
        public FormColorAddRange()
        {
            InitializeComponent();
            this.Load += new EventHandler(FormColorAddRange_Load);
        }

        /// <summary>
        /// Makes the field of the inactive mode read-only, then derives its value from the active
        /// mode. Any exception is swallowed, and whatever was already assigned stays in place.
        /// </summary>
        void UpdateControls()
        {
            try
            {
                m_textBoxNumericStepCount.ReadOnly = !m_uiRadioButtonStepCount.Checked;
                m_textBoxNumericStepLength.ReadOnly = !m_uiRadioButtonStepLength.Checked;


                if (this.Method == ClaculateMethod.StepCount)
                {
                    double value1 = m_textBoxNumericBeginValue.Value;
                    double value2 = m_textBoxNumericEndValue.Value;
                    int stepCount = (int)m_textBoxNumericStepCount.Value;

                    // In count mode the step is the range divided by the number of gaps, which is
                    // one fewer than the count: begin 0, end 10 and count 6 give a step of 2.
                    m_textBoxNumericStepLength.Value = (value2 - value1) / (stepCount - 1);
                }
                else
                {
                    double value1 = m_textBoxNumericBeginValue.Value;
                    double value2 = m_textBoxNumericEndValue.Value;

                    // The smallest step allowed is the range split into Int16.MaxValue - 1 = 32766
                    // gaps, and it carries the sign of the range.
                    double minLength = (value2 - value1) / (Int16.MaxValue - 1);

                    // The step runs from the begin value toward the end value, also when the end
                    // value is the smaller one.
                    double stepLength = m_textBoxNumericStepLength.Value;
                    if (stepLength * minLength < 0)
                    {
                        stepLength = -stepLength;
                    }
                    // A step shorter than that minimum, zero included, is replaced by it. This
                    // caps the derived count at 32767, which is the maximum of the step-count box.
                    if (Math.Abs(stepLength) < Math.Abs(minLength))
                    {
                        stepLength = minLength;
                    }

                    // The count includes both ends: begin 0, end 10 and step 3 give Floor(3.33) +
                    // 1 = 4.
                    m_textBoxNumericStepCount.Value = Math.Floor((value2 - value1) / stepLength) + 1;
                }
            }
            catch
            {
            }
        }

        void FormColorAddRange_Load(object sender, EventArgs e)
        {
            // Starts in count mode with 32 steps, then derives the step length from them; for
            // example, begin 0 and end 31 give a step of 1.
            this.Method = ClaculateMethod.StepCount;
            m_textBoxNumericStepCount.Value = m_defaultColorCount;
            UpdateControls();
        }




        /// <summary>
        /// Replaces the designer's English texts with resource strings, after the base class has
        /// localized its own parts.
        /// </summary>
        protected override void LocalizeResources()
        {
            base.LocalizeResources();

            m_uiLabelBeginValue.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_BeginValue;
            m_uiLabelEndValue.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_Value_End;
            m_uiRadioButtonStepLength.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Radio_Step_Length;
            m_uiRadioButtonStepCount.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Radio_Step_Count;
            m_uiCheckBoxAutoRecalc.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_CheckBox_Recalc_EndValue;

            m_uiButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_uiButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddRange;
        }

        #region 属性
        public double BeginValue
        {
            get
            {
                return m_textBoxNumericBeginValue.Value;
            }
            set
            {
                m_textBoxNumericBeginValue.Value = value;
            }
        }

        public double EndValue
        {
            get
            {
                return m_textBoxNumericEndValue.Value;
            }
            set
            {
                m_textBoxNumericEndValue.Value = value;
            }
        }

        public double StepLength
        {
            get
            {
                return m_textBoxNumericStepLength.Value;
            }
            set
            {
                m_textBoxNumericStepLength.Value = value;
            }
        }

        public int StepCount
        {
            get
            {
                // The cast drops any fractional part of the box's value.
                return (int)m_textBoxNumericStepCount.Value;
            }
            set
            {
                m_textBoxNumericStepCount.Value = value;
            }
        }

        public ClaculateMethod Method
        {
            get
            {
                if (m_uiRadioButtonStepLength.Checked)
                {
                    return ClaculateMethod.StepLength;
                }
                else
                {
                    return ClaculateMethod.StepCount;
                }
            }
            set
            {
                // Only the read-only states change here. The inactive field is not recalculated
                // until UpdateControls runs.
                if (Enum.IsDefined(typeof(ClaculateMethod), value))
                {
                    m_uiRadioButtonStepLength.Checked = (value == ClaculateMethod.StepLength);
                    m_uiRadioButtonStepCount.Checked = (value == ClaculateMethod.StepCount);
                }
                else
                {
                    m_uiRadioButtonStepLength.Checked = false;
                    m_uiRadioButtonStepCount.Checked = true;
                }
                m_textBoxNumericStepCount.ReadOnly = !m_uiRadioButtonStepCount.Checked;
                m_textBoxNumericStepLength.ReadOnly = !m_uiRadioButtonStepLength.Checked;
            }
        }
        #endregion……


        //获取到小数点后22位
        //若为步长设置方式，则给出等差数列。并且尾部根据复选框的设置，强制相等或按步长增加的方式。
        //若为数量设置方式，则给出指定数量的等差数列。

        public double[] GetValues()
        {
            // Both modes read the controls directly, so the result follows the current boxes even
            // if UpdateControls has not run. If anything throws, the values added up to that point
            // are returned.
            List<double> values = new List<double>();
            try
            {
                if (this.Method == ClaculateMethod.StepLength)
                {
                    double beginValue = m_textBoxNumericBeginValue.Value;
                    double endValue = m_textBoxNumericEndValue.Value;

                    // The step is corrected exactly as in UpdateControls, so the series matches
                    // the count shown in the dialog.
                    double minLength = (endValue - beginValue) / (Int16.MaxValue - 1);

                    double length = m_textBoxNumericStepLength.Value;
                    if (length * minLength < 0)
                    {
                        length = -length;
                    }
                    if (Math.Abs(length) < Math.Abs(minLength))
                    {
                        length = minLength;
                    }

                    // This is the number of whole steps that fit in the range. The loop adds begin
                    // plus each of the first c steps, and one final value follows, so the list
                    // holds c + 1 values.
                    int c = (int)Math.Floor((endValue - beginValue) / length);

                    values.Capacity = c + 1;
                    for (int i = 0; i < c; i++)
                    {
                        values.Add(beginValue + i * length);
                    }

                    // With the check box set, the last value is one more full step past the loop;
                    // otherwise it is the end value itself. Begin 0, end 10 and step 3 give 0, 3,
                    // 6 and then 9 or 10.
                    if (m_uiCheckBoxAutoRecalc.Checked)
                    {
                        values.Add(beginValue + c * length);
                    }
                    else
                    {
                        values.Add(endValue);
                    }
                }
                else
                {
                    double beginValue = m_textBoxNumericBeginValue.Value;
                    double endValue = m_textBoxNumericEndValue.Value;

                    int c = (int)m_textBoxNumericStepCount.Value;

                    // Count mode spreads c values evenly and includes both ends: begin 0, end 10
                    // and c = 6 give 0, 2, 4, 6, 8, 10.
                    double step = (endValue - beginValue) / (c - 1);

                    for (int i = 0; i < c; i++)
                    {
                        values.Add(beginValue + i * step);
                    }
                }
            }
            catch
            {
            }
            return values.ToArray();
        }

        private void m_textBoxNumericBeginValue_ValueChanged(object sender, EventArgs e)
        {
            // Recalculates only for edits made while this box has focus. Values that
            // UpdateControls or the properties write into it from code, while focus is elsewhere,
            // therefore do not start another recalculation.
            if (m_textBoxNumericBeginValue.Focused)
            {
                UpdateControls();
            }
        }

        private void m_textBoxNumericEndValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_textBoxNumericEndValue.Focused)
            {
                UpdateControls();
            }
        }

        private void m_textBoxNumericStepLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_textBoxNumericStepLength.Focused)
            {
                UpdateControls();
            }
        }

        private void m_textBoxNumericStepCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_textBoxNumericStepCount.Focused)
            {
                UpdateControls();
            }
        }

        private void m_uiRadioButtonStepLength_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same focus guard, so a mode change made by the user with this button
            // focused recalculates the field that is now inactive.
            if (m_uiRadioButtonStepLength.Focused)
            {
                UpdateControls();
            }
        }

        private void m_uiRadioButtonStepCount_CheckedChanged(object sender, EventArgs e)
        {
            if (m_uiRadioButtonStepCount.Focused)
            {
                UpdateControls();
            }
        }

        private void m_uiCheckBoxAutoRecalc_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
        }
    }
}
