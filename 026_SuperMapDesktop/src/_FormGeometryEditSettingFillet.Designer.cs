namespace SuperMap.Desktop
{
    partial class _FormGeometryEditSettingFillet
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
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelParameter = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxClipSource = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(244, 42);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(163, 42);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelParameter
            // 
            this.m_labelParameter.AutoSize = true;
            this.m_labelParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParameter.Location = new System.Drawing.Point(9, 15);
            this.m_labelParameter.Name = "m_labelParameter";
            this.m_labelParameter.Size = new System.Drawing.Size(47, 12);
            this.m_labelParameter.TabIndex = 0;
            this.m_labelParameter.Text = "Radius:";
            // 
            // m_textBoxRadius
            // 
            this.m_textBoxRadius.DecimalDigits = 22;
            this.m_textBoxRadius.Value = 0D;
            this.m_textBoxRadius.Value = 0D;
            this.m_textBoxRadius.Location = new System.Drawing.Point(80, 12);
            this.m_textBoxRadius.Name = "m_textBoxRadius";
            this.m_textBoxRadius.Size = new System.Drawing.Size(238, 21);
            this.m_textBoxRadius.TabIndex = 1;
            this.m_textBoxRadius.Text = "";
            this.m_textBoxRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRadius.TextChanged += new System.EventHandler(this.m_textBoxParameter_TextChanged);
            // 
            // m_checkBoxClipSource
            // 
            this.m_checkBoxClipSource.AutoSize = true;
            this.m_checkBoxClipSource.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxClipSource.Location = new System.Drawing.Point(11, 46);
            this.m_checkBoxClipSource.Name = "m_checkBoxClipSource";
            this.m_checkBoxClipSource.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxClipSource.TabIndex = 2;
            this.m_checkBoxClipSource.Text = "clip";
            this.m_checkBoxClipSource.UseVisualStyleBackColor = true;
            this.m_checkBoxClipSource.CheckedChanged += new System.EventHandler(this.m_checkBoxClipSource_CheckedChanged);
            // 
            // _FormGeometryEditSettingFillet
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 72);
            this.Controls.Add(this.m_checkBoxClipSource);
            this.Controls.Add(this.m_textBoxRadius);
            this.Controls.Add(this.m_labelParameter);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGeometryEditSettingFillet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCombination";
            this.Load += new System.EventHandler(this._FormGeometryEditSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelParameter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRadius;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxClipSource;


    }
}
