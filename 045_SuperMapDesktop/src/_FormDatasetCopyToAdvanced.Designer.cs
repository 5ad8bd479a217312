namespace SuperMap.Desktop
{
    partial class _FormDatasetCopyToAdvanced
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
            this.m_groupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxCharset = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxCharset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxEncodeType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxDatasource = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBox
            // 
            this.m_groupBox.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBox.Controls.Add(this.m_comboBoxCharset);
            this.m_groupBox.Controls.Add(this.m_checkBoxCharset);
            this.m_groupBox.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBox.Controls.Add(this.m_checkBoxEncodeType);
            this.m_groupBox.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBox.Controls.Add(this.m_checkBoxDatasource);
            this.m_groupBox.Location = new System.Drawing.Point(11, 9);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(316, 107);
            this.m_groupBox.TabIndex = 0;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "parameters";
            // 
            // m_comboBoxCharset
            // 
            this.m_comboBoxCharset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCharset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCharset.FormattingEnabled = true;
            this.m_comboBoxCharset.Location = new System.Drawing.Point(142, 75);
            this.m_comboBoxCharset.Name = "m_comboBoxCharset";
            this.m_comboBoxCharset.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxCharset.TabIndex = 5;
            // 
            // m_checkBoxCharset
            // 
            this.m_checkBoxCharset.AutoSize = true;
            this.m_checkBoxCharset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCharset.Location = new System.Drawing.Point(16, 77);
            this.m_checkBoxCharset.Name = "m_checkBoxCharset";
            this.m_checkBoxCharset.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxCharset.TabIndex = 4;
            this.m_checkBoxCharset.Text = "charSet";
            this.m_checkBoxCharset.UseVisualStyleBackColor = true;
            this.m_checkBoxCharset.CheckedChanged += new System.EventHandler(this.m_checkBoxCharset_CheckedChanged);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(142, 46);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxEncodeType.TabIndex = 3;
            this.m_comboBoxEncodeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxEncodeType_SelectedIndexChanged);
            // 
            // m_checkBoxEncodeType
            // 
            this.m_checkBoxEncodeType.AutoSize = true;
            this.m_checkBoxEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxEncodeType.Location = new System.Drawing.Point(16, 48);
            this.m_checkBoxEncodeType.Name = "m_checkBoxEncodeType";
            this.m_checkBoxEncodeType.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxEncodeType.TabIndex = 2;
            this.m_checkBoxEncodeType.Text = "encodeType";
            this.m_checkBoxEncodeType.UseVisualStyleBackColor = true;
            this.m_checkBoxEncodeType.CheckedChanged += new System.EventHandler(this.m_checkBoxEncodeType_CheckedChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(142, 18);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxDatasource
            // 
            this.m_checkBoxDatasource.AutoSize = true;
            this.m_checkBoxDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDatasource.Location = new System.Drawing.Point(16, 20);
            this.m_checkBoxDatasource.Name = "m_checkBoxDatasource";
            this.m_checkBoxDatasource.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxDatasource.TabIndex = 0;
            this.m_checkBoxDatasource.Text = "targetDatasource";
            this.m_checkBoxDatasource.UseVisualStyleBackColor = true;
            this.m_checkBoxDatasource.CheckedChanged += new System.EventHandler(this.m_checkBoxDatasource_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(170, 122);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(252, 122);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // _FormDatasetCopyToAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 155);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDatasetCopyToAdvanced";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced";
            this.Load += new System.EventHandler(this._FormDatasetCopyToAdvanced_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBox;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEncodeType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxEncodeType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxCharset;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCharset;
    }
}
