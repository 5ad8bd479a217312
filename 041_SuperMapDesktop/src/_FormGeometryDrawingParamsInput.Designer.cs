namespace SuperMap.Desktop
{
    partial class _FormGeometryDrawingParamsInput
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelTips;
        private _FormGeometryDrawingParamsInput.TextBoxNumeric m_textBoxParam;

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
            this.m_labelTips = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxParam = new _FormGeometryDrawingParamsInput.TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(183, 58);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelTips
            // 
            this.m_labelTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTips.AutoEllipsis = true;
            this.m_labelTips.Location = new System.Drawing.Point(16, 9);
            this.m_labelTips.Name = "m_labelTips";
            this.m_labelTips.Size = new System.Drawing.Size(249, 15);
            this.m_labelTips.TabIndex = 1;
            this.m_labelTips.Text = "Tips:";
            // 
            // m_textBoxParam
            // 
            this.m_textBoxParam.Location = new System.Drawing.Point(18, 28);
            this.m_textBoxParam.Name = "m_textBoxParam";
            this.m_textBoxParam.Size = new System.Drawing.Size(240, 21);
            this.m_textBoxParam.TabIndex = 2;
            // 
            // _FormGeometryDrawingParamsInput
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(273, 90);
            this.Controls.Add(this.m_textBoxParam);
            this.Controls.Add(this.m_labelTips);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "_FormGeometryDrawingParamsInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ParamsInput";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
