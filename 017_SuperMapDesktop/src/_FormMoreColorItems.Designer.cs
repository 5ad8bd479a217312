namespace SuperMap.Desktop
{
    partial class _FormMoreColorItems
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.ErrorProvider m_startValueProvider;
        private System.Windows.Forms.ErrorProvider m_endValueProvider;
        private System.Windows.Forms.ErrorProvider m_stepProvider;
        private System.Windows.Forms.ErrorProvider m_levelProvider;
        private string m_errorString;
        private string m_errorInt;
        private double m_startValue;
        private double m_endValue;
        private int m_level;
        private double m_step;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_FormMoreColorItems";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
