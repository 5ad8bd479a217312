namespace SuperMap.Desktop
{
    partial class _FormSceneRouteFromLine3D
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
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelTilt = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTilt = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(232, 65);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(151, 65);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelTilt
            // 
            this.m_labelTilt.AutoSize = true;
            this.m_labelTilt.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTilt.Location = new System.Drawing.Point(12, 41);
            this.m_labelTilt.Name = "m_labelTilt";
            this.m_labelTilt.Size = new System.Drawing.Size(35, 12);
            this.m_labelTilt.TabIndex = 4;
            this.m_labelTilt.Text = "Tilt:";
            // 
            // m_textBoxTilt
            // 
            this.m_textBoxTilt.Value = 0D;
            this.m_textBoxTilt.Location = new System.Drawing.Point(120, 38);
            this.m_textBoxTilt.Name = "m_textBoxTilt";
            this.m_textBoxTilt.NeedLimitDecimalDigits = false;
            this.m_textBoxTilt.ShowErrorTip = true;
            this.m_textBoxTilt.Size = new System.Drawing.Size(187, 21);
            this.m_textBoxTilt.TabIndex = 45;
            this.m_textBoxTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxAltitude
            // 
            this.m_textBoxAltitude.Value = 0D;
            this.m_textBoxAltitude.Location = new System.Drawing.Point(120, 8);
            this.m_textBoxAltitude.Name = "m_textBoxAltitude";
            this.m_textBoxAltitude.NeedLimitDecimalDigits = false;
            this.m_textBoxAltitude.ShowErrorTip = true;
            this.m_textBoxAltitude.Size = new System.Drawing.Size(187, 21);
            this.m_textBoxAltitude.TabIndex = 44;
            this.m_textBoxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_checkBoxAltitude
            // 
            this.m_checkBoxAltitude.AutoSize = true;
            this.m_checkBoxAltitude.Location = new System.Drawing.Point(14, 10);
            this.m_checkBoxAltitude.Name = "m_checkBoxAltitude";
            this.m_checkBoxAltitude.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxAltitude.TabIndex = 46;
            this.m_checkBoxAltitude.Text = "Altitude";
            this.m_checkBoxAltitude.UseVisualStyleBackColor = true;
            this.m_checkBoxAltitude.CheckedChanged += new System.EventHandler(this.m_checkBoxAltitude_CheckedChanged);
            // 
            // _FormSceneRouteFromLine3D
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(319, 100);
            this.Controls.Add(this.m_checkBoxAltitude);
            this.Controls.Add(this.m_textBoxAltitude);
            this.Controls.Add(this.m_textBoxTilt);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelTilt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSceneRouteFromLine3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSceneRouteFromLine";
            this.Load += new System.EventHandler(this._FormSceneRouteFromLine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAltitude;
    }
}
