namespace SuperMap.Desktop
{
    partial class _FormFindExtremum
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
            this.m_labelMaxPointCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinPointCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasoure = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelMaxPointCount
            // 
            this.m_labelMaxPointCount.AutoSize = true;
            this.m_labelMaxPointCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxPointCount.Location = new System.Drawing.Point(6, 23);
            this.m_labelMaxPointCount.Name = "m_labelMaxPointCount";
            this.m_labelMaxPointCount.Size = new System.Drawing.Size(107, 12);
            this.m_labelMaxPointCount.TabIndex = 0;
            this.m_labelMaxPointCount.Text = "FindExtremum_Max:";
            // 
            // m_labelMinPointCount
            // 
            this.m_labelMinPointCount.AutoSize = true;
            this.m_labelMinPointCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinPointCount.Location = new System.Drawing.Point(6, 50);
            this.m_labelMinPointCount.Name = "m_labelMinPointCount";
            this.m_labelMinPointCount.Size = new System.Drawing.Size(107, 12);
            this.m_labelMinPointCount.TabIndex = 2;
            this.m_labelMinPointCount.Text = "FindExtremum_Min:";
            // 
            // m_textBoxMaxPointCount
            // 
            this.m_textBoxMaxPointCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxPointCount.DecimalDigits = 22;
            this.m_textBoxMaxPointCount.Location = new System.Drawing.Point(110, 20);
            this.m_textBoxMaxPointCount.Name = "m_textBoxMaxPointCount";
            this.m_textBoxMaxPointCount.Size = new System.Drawing.Size(184, 21);
            this.m_textBoxMaxPointCount.TabIndex = 1;
            this.m_textBoxMaxPointCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxPointCount.Value = 0;
            this.m_textBoxMaxPointCount.TextChanged += new System.EventHandler(this.m_textBoxMaxPointCount_TextChanged);
            // 
            // m_textBoxMinPointCount
            // 
            this.m_textBoxMinPointCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinPointCount.DecimalDigits = 22;
            this.m_textBoxMinPointCount.Location = new System.Drawing.Point(110, 47);
            this.m_textBoxMinPointCount.Name = "m_textBoxMinPointCount";
            this.m_textBoxMinPointCount.Size = new System.Drawing.Size(184, 21);
            this.m_textBoxMinPointCount.TabIndex = 3;
            this.m_textBoxMinPointCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinPointCount.Value = 0;
            this.m_textBoxMinPointCount.TextChanged += new System.EventHandler(this.m_textBoxMinPointCount_TextChanged);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(156, 181);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 4;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(237, 181);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMinPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMaxPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMaxPointCount);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMinPointCount);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(300, 76);
            this.m_groupBoxParamSetting.TabIndex = 6;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "Parm Setting";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasoure);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 94);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(300, 77);
            this.m_groupBoxResultData.TabIndex = 7;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(110, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(184, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(184, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasoure
            // 
            this.m_labelResultDatasoure.AutoSize = true;
            this.m_labelResultDatasoure.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasoure.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasoure.Name = "m_labelResultDatasoure";
            this.m_labelResultDatasoure.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasoure.TabIndex = 0;
            this.m_labelResultDatasoure.Text = "Datasource:";
            // 
            // _FormFindExtremum
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 216);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFindExtremum";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FindExtremum";
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UI.UILabel m_labelMaxPointCount;
        private UI.UILabel m_labelMinPointCount;
        private UI.TextBoxNumeric m_textBoxMaxPointCount;
        private UI.TextBoxNumeric m_textBoxMinPointCount;
        private UI.UIButton m_buttonOk;
        private UI.UIButton m_buttonCancel;
        private UI.UIGroupBox m_groupBoxParamSetting;
        private UI.UIGroupBox m_groupBoxResultData;
        private UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private UI.UILabel m_labelResultDataset;
        private UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private UI.UILabel m_labelResultDatasoure;
    }
}
