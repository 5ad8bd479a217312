namespace SuperMap.Desktop
{
    partial class ProfileAnalystControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxStartPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxAltitudeStart = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelAltitudeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLatitudeStart = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLatitudeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLongtitudeStart = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLongtitudeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxEndPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxAltitudeEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelAltitudeEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLatitudeEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLatitudeEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLongtitudeEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLongtitudeEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxShowProfileInfo = new System.Windows.Forms.CheckBox();
            this.m_groupBoxStartPoint.SuspendLayout();
            this.m_groupBoxEndPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxStartPoint
            // 
            this.m_groupBoxStartPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxAltitudeStart);
            this.m_groupBoxStartPoint.Controls.Add(this.m_labelAltitudeStart);
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxLatitudeStart);
            this.m_groupBoxStartPoint.Controls.Add(this.m_labelLatitudeStart);
            this.m_groupBoxStartPoint.Controls.Add(this.m_textBoxLongtitudeStart);
            this.m_groupBoxStartPoint.Controls.Add(this.m_labelLongtitudeStart);
            this.m_groupBoxStartPoint.Location = new System.Drawing.Point(4, 4);
            this.m_groupBoxStartPoint.Name = "m_groupBoxStartPoint";
            this.m_groupBoxStartPoint.Size = new System.Drawing.Size(322, 106);
            this.m_groupBoxStartPoint.TabIndex = 0;
            this.m_groupBoxStartPoint.TabStop = false;
            this.m_groupBoxStartPoint.Text = "StartPoint";
            // 
            // m_textBoxAltitudeStart
            // 
            this.m_textBoxAltitudeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAltitudeStart.DecimalDigits = 22;
            this.m_textBoxAltitudeStart.Location = new System.Drawing.Point(87, 74);
            this.m_textBoxAltitudeStart.Name = "m_textBoxAltitudeStart";
            this.m_textBoxAltitudeStart.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxAltitudeStart.TabIndex = 5;
            this.m_textBoxAltitudeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAltitudeStart.Value = 0D;
            this.m_textBoxAltitudeStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxAltitudeStrart_KeyDown);
            this.m_textBoxAltitudeStart.LostFocus += new System.EventHandler(this.m_textBoxAltitudeStrart_LostFocus);
            // 
            // m_labelAltitudeStart
            // 
            this.m_labelAltitudeStart.AutoSize = true;
            this.m_labelAltitudeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitudeStart.Location = new System.Drawing.Point(10, 77);
            this.m_labelAltitudeStart.Name = "m_labelAltitudeStart";
            this.m_labelAltitudeStart.Size = new System.Drawing.Size(59, 12);
            this.m_labelAltitudeStart.TabIndex = 4;
            this.m_labelAltitudeStart.Text = "Altitude:";
            // 
            // m_textBoxLatitudeStart
            // 
            this.m_textBoxLatitudeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitudeStart.DecimalDigits = 22;
            this.m_textBoxLatitudeStart.Location = new System.Drawing.Point(87, 47);
            this.m_textBoxLatitudeStart.Name = "m_textBoxLatitudeStart";
            this.m_textBoxLatitudeStart.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxLatitudeStart.TabIndex = 3;
            this.m_textBoxLatitudeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitudeStart.Value = 0D;
            this.m_textBoxLatitudeStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLatitudeStart_KeyDown);
            this.m_textBoxLatitudeStart.LostFocus += new System.EventHandler(this.m_textBoxLatitudeStrart_LostFocus);
            // 
            // m_labelLatitudeStart
            // 
            this.m_labelLatitudeStart.AutoSize = true;
            this.m_labelLatitudeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLatitudeStart.Location = new System.Drawing.Point(10, 50);
            this.m_labelLatitudeStart.Name = "m_labelLatitudeStart";
            this.m_labelLatitudeStart.Size = new System.Drawing.Size(59, 12);
            this.m_labelLatitudeStart.TabIndex = 2;
            this.m_labelLatitudeStart.Text = "Latitude:";
            // 
            // m_textBoxLongtitudeStart
            // 
            this.m_textBoxLongtitudeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongtitudeStart.DecimalDigits = 22;
            this.m_textBoxLongtitudeStart.Location = new System.Drawing.Point(87, 20);
            this.m_textBoxLongtitudeStart.Name = "m_textBoxLongtitudeStart";
            this.m_textBoxLongtitudeStart.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxLongtitudeStart.TabIndex = 1;
            this.m_textBoxLongtitudeStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongtitudeStart.Value = 0D;
            this.m_textBoxLongtitudeStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLongtitudeStart_KeyDown);
            this.m_textBoxLongtitudeStart.LostFocus += new System.EventHandler(this.m_textBoxLongtitudeStrart_LostFocus);
            // 
            // m_labelLongtitudeStart
            // 
            this.m_labelLongtitudeStart.AutoSize = true;
            this.m_labelLongtitudeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLongtitudeStart.Location = new System.Drawing.Point(10, 23);
            this.m_labelLongtitudeStart.Name = "m_labelLongtitudeStart";
            this.m_labelLongtitudeStart.Size = new System.Drawing.Size(71, 12);
            this.m_labelLongtitudeStart.TabIndex = 0;
            this.m_labelLongtitudeStart.Text = "Longtitude:";
            // 
            // m_groupBoxEndPoint
            // 
            this.m_groupBoxEndPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxAltitudeEnd);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelAltitudeEnd);
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxLatitudeEnd);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelLatitudeEnd);
            this.m_groupBoxEndPoint.Controls.Add(this.m_textBoxLongtitudeEnd);
            this.m_groupBoxEndPoint.Controls.Add(this.m_labelLongtitudeEnd);
            this.m_groupBoxEndPoint.Location = new System.Drawing.Point(4, 116);
            this.m_groupBoxEndPoint.Name = "m_groupBoxEndPoint";
            this.m_groupBoxEndPoint.Size = new System.Drawing.Size(322, 106);
            this.m_groupBoxEndPoint.TabIndex = 1;
            this.m_groupBoxEndPoint.TabStop = false;
            this.m_groupBoxEndPoint.Text = "BoxEndPoint";
            // 
            // m_textBoxAltitudeEnd
            // 
            this.m_textBoxAltitudeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAltitudeEnd.DecimalDigits = 22;
            this.m_textBoxAltitudeEnd.Location = new System.Drawing.Point(87, 74);
            this.m_textBoxAltitudeEnd.Name = "m_textBoxAltitudeEnd";
            this.m_textBoxAltitudeEnd.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxAltitudeEnd.TabIndex = 5;
            this.m_textBoxAltitudeEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAltitudeEnd.Value = 0D;
            this.m_textBoxAltitudeEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxAltitudeEnd_KeyDown);
            this.m_textBoxAltitudeEnd.LostFocus += new System.EventHandler(this.m_textBoxAltitudeEnd_LostFocus);
            // 
            // m_labelAltitudeEnd
            // 
            this.m_labelAltitudeEnd.AutoSize = true;
            this.m_labelAltitudeEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitudeEnd.Location = new System.Drawing.Point(10, 77);
            this.m_labelAltitudeEnd.Name = "m_labelAltitudeEnd";
            this.m_labelAltitudeEnd.Size = new System.Drawing.Size(59, 12);
            this.m_labelAltitudeEnd.TabIndex = 4;
            this.m_labelAltitudeEnd.Text = "Altitude:";
            // 
            // m_textBoxLatitudeEnd
            // 
            this.m_textBoxLatitudeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitudeEnd.DecimalDigits = 22;
            this.m_textBoxLatitudeEnd.Location = new System.Drawing.Point(87, 47);
            this.m_textBoxLatitudeEnd.Name = "m_textBoxLatitudeEnd";
            this.m_textBoxLatitudeEnd.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxLatitudeEnd.TabIndex = 3;
            this.m_textBoxLatitudeEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitudeEnd.Value = 0D;
            this.m_textBoxLatitudeEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLatitudeEnd_KeyDown);
            this.m_textBoxLatitudeEnd.LostFocus += new System.EventHandler(this.m_textBoxLatitudeEnd_LostFocus);
            // 
            // m_labelLatitudeEnd
            // 
            this.m_labelLatitudeEnd.AutoSize = true;
            this.m_labelLatitudeEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLatitudeEnd.Location = new System.Drawing.Point(10, 50);
            this.m_labelLatitudeEnd.Name = "m_labelLatitudeEnd";
            this.m_labelLatitudeEnd.Size = new System.Drawing.Size(59, 12);
            this.m_labelLatitudeEnd.TabIndex = 2;
            this.m_labelLatitudeEnd.Text = "Latitude:";
            // 
            // m_textBoxLongtitudeEnd
            // 
            this.m_textBoxLongtitudeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongtitudeEnd.DecimalDigits = 22;
            this.m_textBoxLongtitudeEnd.Location = new System.Drawing.Point(87, 20);
            this.m_textBoxLongtitudeEnd.Name = "m_textBoxLongtitudeEnd";
            this.m_textBoxLongtitudeEnd.Size = new System.Drawing.Size(229, 21);
            this.m_textBoxLongtitudeEnd.TabIndex = 1;
            this.m_textBoxLongtitudeEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongtitudeEnd.Value = 0D;
            this.m_textBoxLongtitudeEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxLongtitudeEnd_KeyDown);
            this.m_textBoxLongtitudeEnd.LostFocus += new System.EventHandler(this.m_textBoxLongtitudeEnd_LostFocus);
            // 
            // m_labelLongtitudeEnd
            // 
            this.m_labelLongtitudeEnd.AutoSize = true;
            this.m_labelLongtitudeEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLongtitudeEnd.Location = new System.Drawing.Point(10, 23);
            this.m_labelLongtitudeEnd.Name = "m_labelLongtitudeEnd";
            this.m_labelLongtitudeEnd.Size = new System.Drawing.Size(71, 12);
            this.m_labelLongtitudeEnd.TabIndex = 0;
            this.m_labelLongtitudeEnd.Text = "Longtitude:";
            // 
            // m_checkBoxShowProfileInfo
            // 
            this.m_checkBoxShowProfileInfo.AutoSize = true;
            this.m_checkBoxShowProfileInfo.Location = new System.Drawing.Point(3, 228);
            this.m_checkBoxShowProfileInfo.Name = "m_checkBoxShowProfileInfo";
            this.m_checkBoxShowProfileInfo.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxShowProfileInfo.TabIndex = 2;
            this.m_checkBoxShowProfileInfo.Text = "ShowProfileInfo";
            this.m_checkBoxShowProfileInfo.UseVisualStyleBackColor = true;
            this.m_checkBoxShowProfileInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxShowProfileInfo_CheckedChanged);
            // 
            // ProfileAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_checkBoxShowProfileInfo);
            this.Controls.Add(this.m_groupBoxEndPoint);
            this.Controls.Add(this.m_groupBoxStartPoint);
            this.Name = "ProfileAnalystControl";
            this.Size = new System.Drawing.Size(329, 289);
            this.VisibleChanged += new System.EventHandler(this.ProfileAnalystControl_VisibleChanged);
            this.m_groupBoxStartPoint.ResumeLayout(false);
            this.m_groupBoxStartPoint.PerformLayout();
            this.m_groupBoxEndPoint.ResumeLayout(false);
            this.m_groupBoxEndPoint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UIGroupBox m_groupBoxStartPoint;
        private UI.UIGroupBox m_groupBoxEndPoint;
        private UI.TextBoxNumeric m_textBoxLongtitudeStart;
        private UI.UILabel m_labelLongtitudeStart;
        private UI.TextBoxNumeric m_textBoxAltitudeStart;
        private UI.UILabel m_labelAltitudeStart;
        private UI.TextBoxNumeric m_textBoxLatitudeStart;
        private UI.UILabel m_labelLatitudeStart;
        private UI.TextBoxNumeric m_textBoxAltitudeEnd;
        private UI.UILabel m_labelAltitudeEnd;
        private UI.TextBoxNumeric m_textBoxLatitudeEnd;
        private UI.UILabel m_labelLatitudeEnd;
        private UI.TextBoxNumeric m_textBoxLongtitudeEnd;
        private UI.UILabel m_labelLongtitudeEnd;
        private System.Windows.Forms.CheckBox m_checkBoxShowProfileInfo;
    }
}
