namespace SuperMap.Desktop.UI
{
    partial class TextBoxNumericWithHeader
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

        private void InitializeComponent()
        {
            this.m_labelHeader = new UILabel();
            this.m_textBoxOne = new UITextBox();
            this.m_numericTextBoxValue = new TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_labelHeader
            // 
            this.m_labelHeader.AutoSize = true;
            this.m_labelHeader.BackColor = System.Drawing.SystemColors.Window;
            this.m_labelHeader.Location = new System.Drawing.Point(3, 4);
            this.m_labelHeader.Name = "m_labelHeader";
            this.m_labelHeader.Size = new System.Drawing.Size(23, 12);
            this.m_labelHeader.TabIndex = 2;
            this.m_labelHeader.Text = "1 :";
            // 
            // m_textBoxOne
            // 
            this.m_textBoxOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOne.Location = new System.Drawing.Point(0, 0);
            this.m_textBoxOne.Name = "m_textBoxOne";
            this.m_textBoxOne.Size = new System.Drawing.Size(136, 21);
            this.m_textBoxOne.TabIndex = 3;
            this.m_textBoxOne.TabStop = false;
            // 
            // m_numericTextBoxValue
            // 
            this.m_numericTextBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_numericTextBoxValue.DecimalDigits = 22;
            this.m_numericTextBoxValue.Location = new System.Drawing.Point(26, 4);
            this.m_numericTextBoxValue.Name = "m_numericTextBoxValue";
            this.m_numericTextBoxValue.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxValue.Size = new System.Drawing.Size(109, 14);
            this.m_numericTextBoxValue.TabIndex = 1;
            this.m_numericTextBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxValue.Value = 0D;
            // 
            // TextBoxNumericWithHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_labelHeader);
            this.Controls.Add(this.m_numericTextBoxValue);
            this.Controls.Add(this.m_textBoxOne);
            this.Name = "TextBoxNumericWithHeader";
            this.Size = new System.Drawing.Size(136, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBoxNumeric m_numericTextBoxValue;
        private UILabel m_labelHeader;
        private UITextBox m_textBoxOne;
    }
}
