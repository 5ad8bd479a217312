namespace SuperMap.Desktop
{
    partial class _FormOverlapBounds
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxOverlapWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxOverlapHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(79, 71);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(160, 71);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxOverlapWidth
            // 
            this.m_textBoxOverlapWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOverlapWidth.DecimalDigits = 22;
            this.m_textBoxOverlapWidth.Location = new System.Drawing.Point(79, 12);
            this.m_textBoxOverlapWidth.MinValue = 0D;
            this.m_textBoxOverlapWidth.Name = "m_textBoxOverlapWidth";
            this.m_textBoxOverlapWidth.RangeType = RangeType.MinEqual;
            this.m_textBoxOverlapWidth.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxOverlapWidth.TabIndex = 1;
            this.m_textBoxOverlapWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOverlapWidth.Value = 0D;
            // 
            // m_textBoxOverlapHeight
            // 
            this.m_textBoxOverlapHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOverlapHeight.DecimalDigits = 22;
            this.m_textBoxOverlapHeight.Location = new System.Drawing.Point(79, 39);
            this.m_textBoxOverlapHeight.MinValue = 0D;
            this.m_textBoxOverlapHeight.Name = "m_textBoxOverlapHeight";
            this.m_textBoxOverlapHeight.RangeType = RangeType.MinEqual;
            this.m_textBoxOverlapHeight.Size = new System.Drawing.Size(158, 21);
            this.m_textBoxOverlapHeight.TabIndex = 3;
            this.m_textBoxOverlapHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOverlapHeight.Value = 0D;
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(9, 15);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 0;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(9, 42);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 2;
            this.m_labelHeight.Text = "Height:";
            // 
            // _FormOverlapBounds
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(247, 106);
            this.Controls.Add(this.m_textBoxOverlapWidth);
            this.Controls.Add(this.m_textBoxOverlapHeight);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormOverlapBounds";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormOverlapBounds";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapWidth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapHeight;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
    }
}
