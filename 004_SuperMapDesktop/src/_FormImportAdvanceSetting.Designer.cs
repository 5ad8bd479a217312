namespace SuperMap.Desktop
{
    partial class _FormImportAdvanceSetting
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxConvertToMercator = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelEncodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDesDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxDS = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxEncode = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_checkBoxConvertToMercator
            // 
            this.m_checkBoxConvertToMercator.AutoSize = true;
            this.m_checkBoxConvertToMercator.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxConvertToMercator.Location = new System.Drawing.Point(10, 82);
            this.m_checkBoxConvertToMercator.Name = "m_checkBoxConvertToMercator";
            this.m_checkBoxConvertToMercator.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxConvertToMercator.TabIndex = 8;
            this.m_checkBoxConvertToMercator.Text = "转换成墨卡托投影";
            this.m_checkBoxConvertToMercator.UseVisualStyleBackColor = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(94, 44);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(200, 20);
            this.m_comboBoxEncodeType.TabIndex = 7;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEncodeType.Location = new System.Drawing.Point(29, 47);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelEncodeType.TabIndex = 6;
            this.m_labelEncodeType.Text = "编码方式:";
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(29, 18);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDesDatasource.TabIndex = 5;
            this.m_labelDesDatasource.Text = "数据源:";
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.IncludeReadOnly = false;
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(94, 12);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.SelectedDatasource = null;
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(200, 22);
            this.m_comboBoxDesDatasource.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(3, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 5);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonOK.Location = new System.Drawing.Point(135, 125);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 11;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(222, 125);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 11;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxDS
            // 
            this.m_checkBoxDS.AutoSize = true;
            this.m_checkBoxDS.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDS.Location = new System.Drawing.Point(10, 17);
            this.m_checkBoxDS.Name = "m_checkBoxDS";
            this.m_checkBoxDS.Size = new System.Drawing.Size(15, 14);
            this.m_checkBoxDS.TabIndex = 12;
            this.m_checkBoxDS.UseVisualStyleBackColor = false;
            this.m_checkBoxDS.CheckedChanged += new System.EventHandler(this.m_checkBoxDS_CheckedChanged);
            // 
            // m_checkBoxEncode
            // 
            this.m_checkBoxEncode.AutoSize = true;
            this.m_checkBoxEncode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxEncode.Location = new System.Drawing.Point(10, 47);
            this.m_checkBoxEncode.Name = "m_checkBoxEncode";
            this.m_checkBoxEncode.Size = new System.Drawing.Size(15, 14);
            this.m_checkBoxEncode.TabIndex = 12;
            this.m_checkBoxEncode.UseVisualStyleBackColor = false;
            this.m_checkBoxEncode.CheckedChanged += new System.EventHandler(this.m_checkBoxEncode_CheckedChanged);
            // 
            // _FormImportAdvanceSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 155);
            this.Controls.Add(this.m_checkBoxEncode);
            this.Controls.Add(this.m_checkBoxDS);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_comboBoxDesDatasource);
            this.Controls.Add(this.m_checkBoxConvertToMercator);
            this.Controls.Add(this.m_comboBoxEncodeType);
            this.Controls.Add(this.m_labelEncodeType);
            this.Controls.Add(this.m_labelDesDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 183);
            this.Name = "_FormImportAdvanceSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "统一设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UICheckBox m_checkBoxConvertToMercator;
        private UI.UIComboBox m_comboBoxEncodeType;
        private UI.UILabel m_labelEncodeType;
        private UI.UILabel m_labelDesDatasource;
        private UI.ComboBoxDatasource m_comboBoxDesDatasource;
        private UI.UIGroupBox groupBox1;
        private UI.UIButton m_buttonOK;
        private UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDS;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxEncode;
    }
}
