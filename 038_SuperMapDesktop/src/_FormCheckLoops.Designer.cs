namespace SuperMap.Desktop
{
    partial class _FormCheckLoops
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
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxSaveResultSetting = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxHighLightShowResult = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(15, 16);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(323, 81);
            this.m_groupBoxResultData.TabIndex = 0;
            this.m_groupBoxResultData.TabStop = false;
            // 
            // m_textBoxResultName
            // 
            this.m_textBoxResultName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultName.ComboboxDatasource = null;
            this.m_textBoxResultName.Datasoruce = null;
            this.m_textBoxResultName.Information = "";
            this.m_textBoxResultName.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxResultName.Name = "m_textBoxResultName";
            this.m_textBoxResultName.Size = new System.Drawing.Size(221, 21);
            this.m_textBoxResultName.TabIndex = 3;
            this.m_textBoxResultName.Text = "CheckLoopsResult";
            this.m_textBoxResultName.TextChanged += new System.EventHandler(this.m_textBoxResultName_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Information = "";
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(221, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_checkBoxSaveResultSetting
            // 
            this.m_checkBoxSaveResultSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxSaveResultSetting.AutoSize = true;
            this.m_checkBoxSaveResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveResultSetting.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxSaveResultSetting.InformationText = "";
            this.m_checkBoxSaveResultSetting.Location = new System.Drawing.Point(23, 12);
            this.m_checkBoxSaveResultSetting.Name = "m_checkBoxSaveResultSetting";
            this.m_checkBoxSaveResultSetting.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxSaveResultSetting.TabIndex = 1;
            this.m_checkBoxSaveResultSetting.Text = "ResultSetting";
            this.m_checkBoxSaveResultSetting.UseVisualStyleBackColor = true;
            this.m_checkBoxSaveResultSetting.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveResultSetting_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(179, 125);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(260, 125);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxHighLightShowResult
            // 
            this.m_checkBoxHighLightShowResult.AutoSize = true;
            this.m_checkBoxHighLightShowResult.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxHighLightShowResult.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxHighLightShowResult.InformationText = "";
            this.m_checkBoxHighLightShowResult.Location = new System.Drawing.Point(23, 103);
            this.m_checkBoxHighLightShowResult.Name = "m_checkBoxHighLightShowResult";
            this.m_checkBoxHighLightShowResult.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxHighLightShowResult.TabIndex = 2;
            this.m_checkBoxHighLightShowResult.Text = "ShowResultHighLight";
            this.m_checkBoxHighLightShowResult.UseVisualStyleBackColor = false;
            this.m_checkBoxHighLightShowResult.CheckedChanged += new System.EventHandler(this.m_checkBoxHighLightShowResult_CheckedChanged);
            // 
            // _FormCheckLoops
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(347, 160);
            this.Controls.Add(this.m_checkBoxHighLightShowResult);
            this.Controls.Add(this.m_checkBoxSaveResultSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCheckLoops";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCheckLoops";
            this.Load += new System.EventHandler(this._FormCheckLoops_Load);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetLayer m_netLayer;
        private SuperMap.Desktop.UI.FormProgressAsyn<bool> m_progressForm;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultName;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveResultSetting;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxHighLightShowResult;
    }
}
