
namespace SuperMap.Desktop.UI
{
    partial class FormColorAddRange
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_uiLabelBeginValue = new UILabel();
            this.m_uiLabelEndValue = new UILabel();
            this.m_textBoxNumericBeginValue = new TextBoxNumeric();
            this.m_textBoxNumericEndValue = new TextBoxNumeric();
            this.m_uiRadioButtonStepLength = new UIRadioButton();
            this.m_uiRadioButtonStepCount = new UIRadioButton();
            this.m_textBoxNumericStepLength = new TextBoxNumeric();
            this.m_textBoxNumericStepCount = new TextBoxNumeric();
            this.m_uiCheckBoxAutoRecalc = new UICheckBox();
            this.m_uiButtonCancel = new UIButton();
            this.m_uiButtonOK = new UIButton();
            this.SuspendLayout();
            // 
            // m_uiLabelBeginValue
            // 
            this.m_uiLabelBeginValue.AutoSize = true;
            this.m_uiLabelBeginValue.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelBeginValue.Location = new System.Drawing.Point(12, 15);
            this.m_uiLabelBeginValue.Name = "m_uiLabelBeginValue";
            this.m_uiLabelBeginValue.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelBeginValue.TabIndex = 0;
            this.m_uiLabelBeginValue.Text = "Begin Value:";
            // 
            // m_uiLabelEndValue
            // 
            this.m_uiLabelEndValue.AutoSize = true;
            this.m_uiLabelEndValue.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEndValue.Location = new System.Drawing.Point(12, 42);
            this.m_uiLabelEndValue.Name = "m_uiLabelEndValue";
            this.m_uiLabelEndValue.Size = new System.Drawing.Size(65, 12);
            this.m_uiLabelEndValue.TabIndex = 2;
            this.m_uiLabelEndValue.Text = "End Value:";
            // 
            // m_textBoxNumericBeginValue
            // 
            this.m_textBoxNumericBeginValue.DecimalDigits = 22;
            this.m_textBoxNumericBeginValue.Information = "";
            this.m_textBoxNumericBeginValue.Location = new System.Drawing.Point(112, 12);
            this.m_textBoxNumericBeginValue.Name = "m_textBoxNumericBeginValue";
            this.m_textBoxNumericBeginValue.Size = new System.Drawing.Size(210, 21);
            this.m_textBoxNumericBeginValue.TabIndex = 1;
            this.m_textBoxNumericBeginValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericBeginValue.Value = 0D;
            this.m_textBoxNumericBeginValue.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericBeginValue_ValueChanged);
            // 
            // m_textBoxNumericEndValue
            // 
            this.m_textBoxNumericEndValue.DecimalDigits = 22;
            this.m_textBoxNumericEndValue.Information = "";
            this.m_textBoxNumericEndValue.Location = new System.Drawing.Point(112, 39);
            this.m_textBoxNumericEndValue.Name = "m_textBoxNumericEndValue";
            this.m_textBoxNumericEndValue.Size = new System.Drawing.Size(210, 21);
            this.m_textBoxNumericEndValue.TabIndex = 3;
            this.m_textBoxNumericEndValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericEndValue.Value = 0D;
            this.m_textBoxNumericEndValue.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericEndValue_ValueChanged);
            // 
            // m_uiRadioButtonStepLength
            // 
            this.m_uiRadioButtonStepLength.AutoSize = true;
            this.m_uiRadioButtonStepLength.BackColor = System.Drawing.Color.Transparent;
            this.m_uiRadioButtonStepLength.Location = new System.Drawing.Point(12, 67);
            this.m_uiRadioButtonStepLength.Name = "m_uiRadioButtonStepLength";
            this.m_uiRadioButtonStepLength.Size = new System.Drawing.Size(89, 16);
            this.m_uiRadioButtonStepLength.TabIndex = 4;
            this.m_uiRadioButtonStepLength.Text = "Step length";
            this.m_uiRadioButtonStepLength.UseVisualStyleBackColor = false;
            this.m_uiRadioButtonStepLength.CheckedChanged += new System.EventHandler(this.m_uiRadioButtonStepLength_CheckedChanged);
            // 
            // m_uiRadioButtonStepCount
            // 
            this.m_uiRadioButtonStepCount.AutoSize = true;
            this.m_uiRadioButtonStepCount.BackColor = System.Drawing.Color.Transparent;
            this.m_uiRadioButtonStepCount.Checked = true;
            this.m_uiRadioButtonStepCount.Location = new System.Drawing.Point(12, 94);
            this.m_uiRadioButtonStepCount.Name = "m_uiRadioButtonStepCount";
            this.m_uiRadioButtonStepCount.Size = new System.Drawing.Size(83, 16);
            this.m_uiRadioButtonStepCount.TabIndex = 6;
            this.m_uiRadioButtonStepCount.TabStop = true;
            this.m_uiRadioButtonStepCount.Text = "Step count";
            this.m_uiRadioButtonStepCount.UseVisualStyleBackColor = false;
            this.m_uiRadioButtonStepCount.CheckedChanged += new System.EventHandler(this.m_uiRadioButtonStepCount_CheckedChanged);
            // 
            // m_textBoxNumericStepLength
            // 
            this.m_textBoxNumericStepLength.DecimalDigits = 22;
            this.m_textBoxNumericStepLength.Information = "";
            this.m_textBoxNumericStepLength.Location = new System.Drawing.Point(112, 66);
            this.m_textBoxNumericStepLength.Name = "m_textBoxNumericStepLength";
            this.m_textBoxNumericStepLength.Size = new System.Drawing.Size(210, 21);
            this.m_textBoxNumericStepLength.TabIndex = 5;
            this.m_textBoxNumericStepLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericStepLength.Value = 0D;
            this.m_textBoxNumericStepLength.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericStepLength_ValueChanged);
            // 
            // m_textBoxNumericStepCount
            // 
            this.m_textBoxNumericStepCount.DecimalDigits = 22;
            this.m_textBoxNumericStepCount.Information = "";
            this.m_textBoxNumericStepCount.Location = new System.Drawing.Point(112, 93);
            this.m_textBoxNumericStepCount.MaxValue = 32767D;
            this.m_textBoxNumericStepCount.MinValue = 2D;
            this.m_textBoxNumericStepCount.Name = "m_textBoxNumericStepCount";
            this.m_textBoxNumericStepCount.Size = new System.Drawing.Size(210, 21);
            this.m_textBoxNumericStepCount.TabIndex = 7;
            this.m_textBoxNumericStepCount.Text = "2";
            this.m_textBoxNumericStepCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericStepCount.Value = 2D;
            this.m_textBoxNumericStepCount.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            this.m_textBoxNumericStepCount.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNumericStepCount_ValueChanged);
            // 
            // m_uiCheckBoxAutoRecalc
            // 
            this.m_uiCheckBoxAutoRecalc.AutoSize = true;
            this.m_uiCheckBoxAutoRecalc.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxAutoRecalc.InformationMode = UICheckBox.InformationType.None;
            this.m_uiCheckBoxAutoRecalc.InformationText = "";
            this.m_uiCheckBoxAutoRecalc.Location = new System.Drawing.Point(12, 122);
            this.m_uiCheckBoxAutoRecalc.Name = "m_uiCheckBoxAutoRecalc";
            this.m_uiCheckBoxAutoRecalc.Size = new System.Drawing.Size(180, 16);
            this.m_uiCheckBoxAutoRecalc.TabIndex = 8;
            this.m_uiCheckBoxAutoRecalc.Text = "Auto recalculate end value";
            this.m_uiCheckBoxAutoRecalc.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxAutoRecalc.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxAutoRecalc_CheckedChanged);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(247, 147);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 10;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_uiButtonOK.Location = new System.Drawing.Point(166, 147);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 9;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // FormColorAddRange
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(334, 182);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiCheckBoxAutoRecalc);
            this.Controls.Add(this.m_textBoxNumericStepCount);
            this.Controls.Add(this.m_textBoxNumericStepLength);
            this.Controls.Add(this.m_uiRadioButtonStepCount);
            this.Controls.Add(this.m_uiRadioButtonStepLength);
            this.Controls.Add(this.m_textBoxNumericEndValue);
            this.Controls.Add(this.m_textBoxNumericBeginValue);
            this.Controls.Add(this.m_uiLabelEndValue);
            this.Controls.Add(this.m_uiLabelBeginValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorAddRange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormColorAddRange";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UILabel m_uiLabelBeginValue;
        private UILabel m_uiLabelEndValue;
        private TextBoxNumeric m_textBoxNumericBeginValue;
        private TextBoxNumeric m_textBoxNumericEndValue;
        private UIRadioButton m_uiRadioButtonStepLength;
        private UIRadioButton m_uiRadioButtonStepCount;
        private TextBoxNumeric m_textBoxNumericStepLength;
        private TextBoxNumeric m_textBoxNumericStepCount;
        private UICheckBox m_uiCheckBoxAutoRecalc;
        private UIButton m_uiButtonCancel;
        private UIButton m_uiButtonOK;
    }
}
