namespace SuperMap.Desktop
{
    partial class FormFindPathSetting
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxSetting = new SuperMap.Desktop.UI.UICheckBox();
            this.m_resultOutputSetting = new SuperMap.Desktop.ResultOutputSetting();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(226, 179);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(307, 179);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSetting
            // 
            this.m_checkBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxSetting.AutoSize = true;
            this.m_checkBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSetting.Location = new System.Drawing.Point(7, 130);
            this.m_checkBoxSetting.Name = "m_checkBoxSetting";
            this.m_checkBoxSetting.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxSetting.TabIndex = 1;
            this.m_checkBoxSetting.Text = "HasLeastEdgeCount";
            this.m_checkBoxSetting.UseVisualStyleBackColor = false;
            // 
            // m_resultOutputSetting
            // 
            this.m_resultOutputSetting.Location = new System.Drawing.Point(-3, 13);
            this.m_resultOutputSetting.Name = "m_resultOutputSetting";
            this.m_resultOutputSetting.Size = new System.Drawing.Size(376, 117);
            this.m_resultOutputSetting.TabIndex = 0;
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_resultOutputSetting);
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxSetting);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(9, 10);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(373, 160);
            this.m_groupBoxResultSetting.TabIndex = 0;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // FormFindPathSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 210);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindPathSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindPathSetting";
            this.Load += new System.EventHandler(this.FormFindPathSetting_Load);
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private ResultOutputSetting m_resultOutputSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;

    }
}
