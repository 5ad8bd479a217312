namespace SuperMap.Desktop
{
    partial class _FormGeometryEditSettingRotate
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
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelParameter = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxParameter = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxCenterPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelX = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxCenterPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(11, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(307, 2);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(244, 129);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(163, 129);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelParameter
            // 
            this.m_labelParameter.AutoSize = true;
            this.m_labelParameter.Location = new System.Drawing.Point(10, 97);
            this.m_labelParameter.Name = "m_labelParameter";
            this.m_labelParameter.Size = new System.Drawing.Size(65, 12);
            this.m_labelParameter.TabIndex = 1;
            this.m_labelParameter.Text = "Parameter:";
            // 
            // m_textBoxParameter
            // 
            this.m_textBoxParameter.Value = 0D;
            this.m_textBoxParameter.Location = new System.Drawing.Point(81, 94);
            this.m_textBoxParameter.Name = "m_textBoxParameter";
            this.m_textBoxParameter.NeedLimitDecimalDigits = true;
            this.m_textBoxParameter.ShowErrorTip = true;
            this.m_textBoxParameter.Size = new System.Drawing.Size(238, 21);
            this.m_textBoxParameter.TabIndex = 2;
            this.m_textBoxParameter.Text = "";
            this.m_textBoxParameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParameter.TextChanged += new System.EventHandler(this.m_textBoxParameter_TextChanged);
            // 
            // m_groupBoxCenterPoint
            // 
            this.m_groupBoxCenterPoint.Controls.Add(this.m_labelY);
            this.m_groupBoxCenterPoint.Controls.Add(this.m_labelX);
            this.m_groupBoxCenterPoint.Controls.Add(this.m_numericTextBoxY);
            this.m_groupBoxCenterPoint.Controls.Add(this.m_numericTextBoxX);
            this.m_groupBoxCenterPoint.Location = new System.Drawing.Point(11, 12);
            this.m_groupBoxCenterPoint.Name = "m_groupBoxCenterPoint";
            this.m_groupBoxCenterPoint.Size = new System.Drawing.Size(308, 76);
            this.m_groupBoxCenterPoint.TabIndex = 0;
            this.m_groupBoxCenterPoint.TabStop = false;
            this.m_groupBoxCenterPoint.Text = "CenterPoint";
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.Location = new System.Drawing.Point(13, 50);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(17, 12);
            this.m_labelY.TabIndex = 2;
            this.m_labelY.Text = "Y:";
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.Location = new System.Drawing.Point(13, 23);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(17, 12);
            this.m_labelX.TabIndex = 0;
            this.m_labelX.Text = "X:";
            // 
            // m_numericTextBoxY
            // 
            this.m_numericTextBoxY.Value = 0D;
            this.m_numericTextBoxY.Location = new System.Drawing.Point(69, 47);
            this.m_numericTextBoxY.Name = "m_numericTextBoxY";
            this.m_numericTextBoxY.NeedLimitDecimalDigits = true;
            this.m_numericTextBoxY.ShowErrorTip = true;
            this.m_numericTextBoxY.Size = new System.Drawing.Size(233, 21);
            this.m_numericTextBoxY.TabIndex = 3;
            this.m_numericTextBoxY.Text = "";
            this.m_numericTextBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxY.TextChanged += new System.EventHandler(this.m_textBoxParameter_TextChanged);
            // 
            // m_numericTextBoxX
            // 
            this.m_numericTextBoxX.Value = 0D;
            this.m_numericTextBoxX.Location = new System.Drawing.Point(69, 20);
            this.m_numericTextBoxX.Name = "m_numericTextBoxX";
            this.m_numericTextBoxX.NeedLimitDecimalDigits = true;
            this.m_numericTextBoxX.ShowErrorTip = true;
            this.m_numericTextBoxX.Size = new System.Drawing.Size(233, 21);
            this.m_numericTextBoxX.TabIndex = 1;
            this.m_numericTextBoxX.Text = "";
            this.m_numericTextBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxX.TextChanged += new System.EventHandler(this.m_textBoxParameter_TextChanged);
            // 
            // _FormGeometryEditSettingRotate
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 159);
            this.Controls.Add(this.m_groupBoxCenterPoint);
            this.Controls.Add(this.m_textBoxParameter);
            this.Controls.Add(this.m_labelParameter);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGeometryEditSettingRotate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCombination";
            this.Load += new System.EventHandler(this._FormGeometryEditSetting_Load);
            this.m_groupBoxCenterPoint.ResumeLayout(false);
            this.m_groupBoxCenterPoint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelParameter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParameter;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxCenterPoint;
        private SuperMap.Desktop.UI.UILabel m_labelX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numericTextBoxX;
        private SuperMap.Desktop.UI.UILabel m_labelY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numericTextBoxY;
    }
}
