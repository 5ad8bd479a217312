/*
 * Edits the power setting of an inverse-distance-weighted interpolation parameter. The parameter
 * object is stored in the base class. Assigning it through Parameter or ParameterIDW copies its
 * Power into the numeric box. Editing the box writes the integer value back and raises
 * ParameterValidStateChanged. Localized texts are applied on Load rather than in the constructor,
 * and the validate button is hidden at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 距离的倒数加权法控件
    /// </summary>
    internal class InterpolationIDWControl : InterpolationSubControl
    {
        /// <summary>
        /// The base is given the IDW algorithm type. The Load handler is attached after
        /// InitializeComponent, so the child controls it touches already exist when it runs.
        /// </summary>
        public InterpolationIDWControl()
            :base(InterpolationAlgorithmType.IDW)
        {
            InitializeComponent();
            this.Load += new EventHandler(InterpolationIDWControl_Load);
        }

        void InterpolationIDWControl_Load(object sender, EventArgs e)
        {
            InitializeResources();
            // The designer creates this button visible but disabled, so it exists in the layout
            // yet is never shown.
            m_buttonValidate.Visible = false;
        }

        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxRestParameter.BackColor = Color.Transparent;
                this.m_groupBoxRestParameter.Text = SpatialAnalystResources.String_InterpolationAnalyst_OtherParameters; //  "其他参数";
                this.m_labelPower.Text = SpatialAnalystResources.String_InterpolationAnalyst_Power;
                this.m_buttonValidate.Text = SpatialAnalystResources.String_InterpolationAnalyst_Validate;
            }
            catch (System.Exception error)
            {
                // A failure is written to the application output as a stack trace instead of being
                // thrown, so the designer's English texts stay in place.
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public override InterpolationParameter Parameter
        {
            get
            {
                return base.Parameter;
            }
            set
            {
                // A value that is not an InterpolationIDWParameter becomes null through the cast,
                // so assigning one clears any stored parameter instead of throwing.
                this.ParameterIDW = value as InterpolationIDWParameter;
            }
        }

        public InterpolationIDWParameter ParameterIDW
        {
            get
            {
                return base.Parameter as InterpolationIDWParameter;
            }
            set
            {
                try
                {
                    // Reassigning the same object does nothing, so the box is not overwritten with
                    // the Power it already shows.
                    if (!Object.ReferenceEquals(base.Parameter, value))
                    {
                        base.Parameter = value as InterpolationParameter;
                        // The getter is read again so that a null assignment skips copying Power
                        // into the box.
                        if (this.ParameterIDW != null)
                        {
                            this.m_textBoxPower.Value = ParameterIDW.Power;
                        }
                    }
                }
                catch (System.Exception error)
                {
                    Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
                }
            }
        }

        private void m_textBoxPower_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ParameterIDW != null)
                {
                    // The box starts at Value 0 although its MinValue is 1. A non-positive value
                    // is not written and the previous Power is kept. The cast truncates, so 3.6
                    // becomes 3.
                    if (this.m_textBoxPower.Value > 0)
                    {
                        ParameterIDW.Power = (int)this.m_textBoxPower.Value;
                    }
                    // Listeners are notified on every text change while a parameter is set, even
                    // when the value was not copied.
                    if (ParameterValidStateChanged != null)
                    {
                        ParameterValidStateChanged(this, new EventArgs());
                    }
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

        }

        public event EventHandler ParameterValidStateChanged;

        private void m_buttonValidate_Click(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRestParameter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPower;
        private SuperMap.Desktop.UI.UILabel m_labelPower;
        private SuperMap.Desktop.UI.UIButton m_buttonValidate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_groupBoxRestParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxPower = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelPower = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonValidate = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRestParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxRestParameter
            // 
            this.m_groupBoxRestParameter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxRestParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRestParameter.Controls.Add(this.m_textBoxPower);
            this.m_groupBoxRestParameter.Controls.Add(this.m_labelPower);
            this.m_groupBoxRestParameter.Location = new System.Drawing.Point(3, 119);
            this.m_groupBoxRestParameter.Name = "m_groupBoxRestParameter";
            this.m_groupBoxRestParameter.Size = new System.Drawing.Size(527, 47);
            this.m_groupBoxRestParameter.TabIndex = 1;
            this.m_groupBoxRestParameter.TabStop = false;
            this.m_groupBoxRestParameter.Text = "Other Parameters";
            // 
            // m_textBoxPower
            // 
            this.m_textBoxPower.DecimalDigits = 22;
            this.m_textBoxPower.Location = new System.Drawing.Point(95, 20);
            this.m_textBoxPower.MaxValue = 100D;
            this.m_textBoxPower.MinValue = 1D;
            this.m_textBoxPower.Name = "m_textBoxPower";
            this.m_textBoxPower.NeedLimitDecimalDigits = false;
            this.m_textBoxPower.Size = new System.Drawing.Size(424, 21);
            this.m_textBoxPower.TabIndex = 1;
            this.m_textBoxPower.Text = "";
            this.m_textBoxPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPower.Value = 0D;
            this.m_textBoxPower.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_textBoxPower.TextChanged += new System.EventHandler(this.m_textBoxPower_TextChanged);
            // 
            // m_labelPower
            // 
            this.m_labelPower.AutoSize = true;
            this.m_labelPower.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPower.Location = new System.Drawing.Point(6, 23);
            this.m_labelPower.Name = "m_labelPower";
            this.m_labelPower.Size = new System.Drawing.Size(41, 12);
            this.m_labelPower.TabIndex = 0;
            this.m_labelPower.Text = "Power:";
            // 
            // m_buttonValidate
            // 
            this.m_buttonValidate.Enabled = false;
            this.m_buttonValidate.Location = new System.Drawing.Point(409, 172);
            this.m_buttonValidate.Name = "m_buttonValidate";
            this.m_buttonValidate.Size = new System.Drawing.Size(119, 23);
            this.m_buttonValidate.TabIndex = 2;
            this.m_buttonValidate.Text = "Validate";
            this.m_buttonValidate.UseVisualStyleBackColor = true;
            this.m_buttonValidate.Click += new System.EventHandler(this.m_buttonValidate_Click);
            // 
            // InterpolationIDWControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonValidate);
            this.Controls.Add(this.m_groupBoxRestParameter);
            this.Name = "InterpolationIDWControl";
            this.Size = new System.Drawing.Size(533, 198);
            this.Controls.SetChildIndex(this.m_groupBoxRestParameter, 0);
            this.Controls.SetChildIndex(this.m_buttonValidate, 0);
            this.m_groupBoxRestParameter.ResumeLayout(false);
            this.m_groupBoxRestParameter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
