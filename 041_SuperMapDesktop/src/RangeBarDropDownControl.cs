/*
 * A pair of numeric text boxes for editing a begin value and an end value, with each pair of
 * numbers mirrored in private fields. Code sets the values through the MinValue and MaxValue
 * properties, which update the boxes without firing events. A user edit is accepted only from the
 * focused box when it reports no error. It then updates the fields, can push the other bound, and
 * raises MinValueChanged or MaxValueChanged. When a box is validated, rejected or invalid text is
 * replaced by the stored value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class RangeBarDropDownControl : UI.UIUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private UI.UILabel m_uiLabelEndValue;
        private UI.UILabel m_uiLabelBeginValue;
        public UI.TextBoxNumeric m_textBoxBeginValue;

        /// <summary>
        /// The stored bounds both start at 0, and the text boxes show them. The change handlers
        /// compare against these fields, not against the other box's text.
        /// </summary>
        private double m_minValue = 0;
        private double m_maxValue = 0;

        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// These events are raised only from user edits in the focused box, never from the MinValue
        /// or MaxValue setters.
        /// </summary>
        public event ValueChangedEventHandler MaxValueChanged;
        public event ValueChangedEventHandler MinValueChanged;

        public string BeginValueLabel
        {
            get { return this.m_uiLabelBeginValue.Text; }
            set { this.m_uiLabelBeginValue.Text = value; }
        }

        public string EndValueLabel
        {
            get { return this.m_uiLabelEndValue.Text; }
            set { this.m_uiLabelEndValue.Text = value; }
        }

        public double MinValue
        {
            get { return m_minValue; }
            set
            {
                // The handler is detached while the box is written, so this change is not treated
                // as a user edit. The value is stored as given, with no comparison to MaxValue.
                this.m_textBoxBeginValue.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMinValue_ValueChanged);
                this.m_minValue = value;
                this.m_textBoxBeginValue.Value = this.m_minValue;
                this.m_textBoxBeginValue.ValueChanged +=new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMinValue_ValueChanged);
            }
        }

        public double MaxValue
        {
            get { return m_maxValue; }
            set
            {
                // The same detach and reattach as in MinValue, and again the value is not compared
                // with MinValue.
                this.m_textBoxEndValue.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMaxValue_ValueChanged); 
                this.m_maxValue = value;
                this.m_textBoxEndValue.Value = this.m_maxValue;
                this.m_textBoxEndValue.ValueChanged +=new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMaxValue_ValueChanged);
            }
        }

        public UI.TextBoxNumeric m_textBoxEndValue;

        public int m_decimalDigits = 0;
        [DefaultValue(0)]
        public int DecimalDigits
        {
            get { return this.m_decimalDigits; }
            set 
            {
                //数据范围控制
                if (value >= 0 && value <= 15)
                {
                    this.m_decimalDigits = value;
                    this.m_textBoxBeginValue.DecimalDigits = value;
                    this.m_textBoxEndValue.DecimalDigits = value;
                }
            }
        }

        public RangeBarDropDownControl()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because the text boxes are
            // created there.
            this.m_textBoxBeginValue.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMinValue_ValueChanged);
            this.m_textBoxEndValue.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxMaxValue_ValueChanged);
            this.m_textBoxBeginValue.Validated += new EventHandler(m_textBoxMinValue_Validated);
            this.m_textBoxEndValue.Validated += new EventHandler(m_textBoxMaxValue_Validated);
        }

        private void m_textBoxMaxValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Requiring focus means writes made by the other handler into this box fall
                // through here. A typed value below the stored begin value is not stored and
                // raises no event. When the box is validated, it is put back to the stored end
                // value.
                if (this.m_textBoxEndValue.Focused && this.m_textBoxEndValue.CurrentErrorType == UI.TextBoxNumeric.ErrorType.ET_NONE && this.m_textBoxEndValue.Value >= this.m_minValue)
                {
                    this.m_maxValue = this.m_textBoxEndValue.Value;

                    if (this.m_maxValue < this.m_minValue)
                    {
                        this.m_minValue = this.m_maxValue;
                        this.m_textBoxBeginValue.Value = this.m_minValue;
                        if (this.MinValueChanged != null)
                        {
                            this.MinValueChanged(this, new EventArgs());
                        }
                    }
                    if (this.MaxValueChanged != null)
                    {
                        this.MaxValueChanged(this, new EventArgs());
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are written to the application output with their stack trace and not
                // rethrown, so any field updates made before the throw remain.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        private void m_textBoxMinValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the end box, there is no lower check here. With begin 0 and end 10,
                // typing 15 stores 15 and raises the end to 15. It writes the end box, whose
                // handler ignores it because that box is unfocused, then fires MaxValueChanged and
                // then MinValueChanged.
                if (this.m_textBoxBeginValue.Focused && this.m_textBoxBeginValue.CurrentErrorType == UI.TextBoxNumeric.ErrorType.ET_NONE)
                {
                    this.m_minValue = this.m_textBoxBeginValue.Value;
                    if (this.m_minValue > this.m_maxValue)
                    {
                        this.m_maxValue = this.m_minValue;
                        this.m_textBoxEndValue.Value = this.m_maxValue;
                        if (this.MaxValueChanged != null)
                        {
                            this.MaxValueChanged(this, new EventArgs());
                        }
                    }
                    if (this.MinValueChanged != null)
                    {
                        this.MinValueChanged(this, new EventArgs());
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMaxValue_Validated(object sender, EventArgs e)
        {
            try
            {
                // On leaving the end box, text with an error or text differing from the stored
                // end, such as a rejected value below begin, is replaced by m_maxValue.
                if (this.m_textBoxEndValue.CurrentErrorType != UI.TextBoxNumeric.ErrorType.ET_NONE)
                {
                    this.m_textBoxEndValue.Value = this.m_maxValue;
                }
                else if (this.m_textBoxEndValue.Value != this.m_maxValue)
                {
                    this.m_textBoxEndValue.Value = this.m_maxValue;   
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxMinValue_Validated(object sender, EventArgs e)
        {
            try
            {
                // The begin box is reset only on error, since every error-free focused edit there
                // was already stored.
                if (this.m_textBoxBeginValue.CurrentErrorType != UI.TextBoxNumeric.ErrorType.ET_NONE)
                {
                    this.m_textBoxBeginValue.Value = this.m_minValue;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so it is disposed only then,
            // before the base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiLabelEndValue = new UI.UILabel();
            this.m_textBoxEndValue = new UI.TextBoxNumeric();
            this.m_uiLabelBeginValue = new UI.UILabel();
            this.m_textBoxBeginValue = new UI.TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_uiLabelEndValue
            // 
            this.m_uiLabelEndValue.AutoSize = true;
            this.m_uiLabelEndValue.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEndValue.Location = new System.Drawing.Point(3, 34);
            this.m_uiLabelEndValue.Name = "m_uiLabelEndValue";
            this.m_uiLabelEndValue.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelEndValue.TabIndex = 2;
            this.m_uiLabelEndValue.Text = "EndValue:";
            // 
            // m_textBoxEndValue
            // 
            this.m_textBoxEndValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEndValue.DecimalDigits = 22;
            this.m_textBoxEndValue.Location = new System.Drawing.Point(71, 30);
            this.m_textBoxEndValue.Name = "m_textBoxEndValue";
            this.m_textBoxEndValue.Size = new System.Drawing.Size(51, 21);
            this.m_textBoxEndValue.TabIndex = 3;
            this.m_textBoxEndValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndValue.Value = 0D;
            // 
            // m_uiLabelBeginValue
            // 
            this.m_uiLabelBeginValue.AutoSize = true;
            this.m_uiLabelBeginValue.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelBeginValue.Location = new System.Drawing.Point(3, 7);
            this.m_uiLabelBeginValue.Name = "m_uiLabelBeginValue";
            this.m_uiLabelBeginValue.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelBeginValue.TabIndex = 0;
            this.m_uiLabelBeginValue.Text = "BeginValue:";
            // 
            // m_textBoxBeginValue
            // 
            this.m_textBoxBeginValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBeginValue.DecimalDigits = 22;
            this.m_textBoxBeginValue.Location = new System.Drawing.Point(71, 3);
            this.m_textBoxBeginValue.Name = "m_textBoxBeginValue";
            this.m_textBoxBeginValue.Size = new System.Drawing.Size(51, 21);
            this.m_textBoxBeginValue.TabIndex = 1;
            this.m_textBoxBeginValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBeginValue.Value = 0D;
            // 
            // RangeBarDropDownControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.m_textBoxBeginValue);
            this.Controls.Add(this.m_textBoxEndValue);
            this.Controls.Add(this.m_uiLabelBeginValue);
            this.Controls.Add(this.m_uiLabelEndValue);
            this.Name = "TrackBarDropDownControl";
            this.Size = new System.Drawing.Size(127, 55);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
