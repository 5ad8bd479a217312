using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    partial class _FormSceneRouteFromLine
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_labelAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelTilt = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTilt = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_labelAltitude
            // 
            this.m_labelAltitude.AutoSize = true;
            this.m_labelAltitude.Location = new System.Drawing.Point(12, 11);
            this.m_labelAltitude.Name = "m_labelAltitude";
            this.m_labelAltitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelAltitude.TabIndex = 4;
            this.m_labelAltitude.Text = "Altitude:";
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
            this.m_labelTilt.Location = new System.Drawing.Point(12, 41);
            this.m_labelTilt.Name = "m_labelTilt";
            this.m_labelTilt.Size = new System.Drawing.Size(35, 12);
            this.m_labelTilt.TabIndex = 4;
            this.m_labelTilt.Text = "Tilt:";
            // 
            // m_textBoxTilt
            // 
            this.m_textBoxTilt.Value = 0;
            this.m_textBoxTilt.Location = new System.Drawing.Point(92, 38);
            this.m_textBoxTilt.Name = "m_textBoxTilt";
            this.m_textBoxTilt.ShowErrorTip = true;
            this.m_textBoxTilt.Size = new System.Drawing.Size(215, 21);
            this.m_textBoxTilt.TabIndex = 45;
            this.m_textBoxTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxAltitude
            // 
            this.m_textBoxAltitude.Value = 0;
            this.m_textBoxAltitude.Location = new System.Drawing.Point(92, 8);
            this.m_textBoxAltitude.Name = "m_textBoxAltitude";
            this.m_textBoxAltitude.ShowErrorTip = true;
            this.m_textBoxAltitude.Size = new System.Drawing.Size(215, 21);
            this.m_textBoxAltitude.TabIndex = 44;
            this.m_textBoxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // _FormSceneRouteFromLine
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(319, 100);
            this.Controls.Add(this.m_textBoxAltitude);
            this.Controls.Add(this.m_textBoxTilt);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelTilt);
            this.Controls.Add(this.m_labelAltitude);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSceneRouteFromLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSceneRouteFromLine";
            this.Load += new System.EventHandler(this._FormSceneRouteFromLine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelAltitude;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxAltitude;
    }
}
