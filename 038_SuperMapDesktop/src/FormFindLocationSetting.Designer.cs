namespace SuperMap.Desktop
{
    partial class FormFindLocationSetting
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxSupplyResults = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDemandResults = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSupplyResults = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxOutputDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxDemandResults = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelOutputDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxLeastMode = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFromCenter = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxCenterCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCenterCount = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResult.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(226, 226);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(307, 226);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxSupplyResults);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxDemandResults);
            this.m_groupBoxResult.Controls.Add(this.m_textBoxSupplyResults);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxOutputDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_textBoxDemandResults);
            this.m_groupBoxResult.Controls.Add(this.m_labelOutputDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(12, 112);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(370, 104);
            this.m_groupBoxResult.TabIndex = 1;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "ResultData";
            // 
            // m_checkBoxSupplyResults
            // 
            this.m_checkBoxSupplyResults.AutoSize = true;
            this.m_checkBoxSupplyResults.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSupplyResults.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxSupplyResults.InformationText = "";
            this.m_checkBoxSupplyResults.Location = new System.Drawing.Point(6, 50);
            this.m_checkBoxSupplyResults.Name = "m_checkBoxSupplyResults";
            this.m_checkBoxSupplyResults.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxSupplyResults.TabIndex = 2;
            this.m_checkBoxSupplyResults.Text = "SupplyResults:";
            this.m_checkBoxSupplyResults.UseVisualStyleBackColor = true;
            this.m_checkBoxSupplyResults.CheckedChanged += new System.EventHandler(this.m_checkBoxSupplyResults_CheckedChanged);
            // 
            // m_checkBoxDemandResults
            // 
            this.m_checkBoxDemandResults.AutoSize = true;
            this.m_checkBoxDemandResults.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDemandResults.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxDemandResults.InformationText = "";
            this.m_checkBoxDemandResults.Location = new System.Drawing.Point(6, 80);
            this.m_checkBoxDemandResults.Name = "m_checkBoxDemandResults";
            this.m_checkBoxDemandResults.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxDemandResults.TabIndex = 4;
            this.m_checkBoxDemandResults.Text = "DemandResults:";
            this.m_checkBoxDemandResults.UseVisualStyleBackColor = true;
            this.m_checkBoxDemandResults.CheckedChanged += new System.EventHandler(this.m_checkBoxDemandResults_CheckedChanged);
            // 
            // m_textBoxSupplyResults
            // 
            this.m_textBoxSupplyResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSupplyResults.ComboboxDatasource = null;
            this.m_textBoxSupplyResults.Datasoruce = null;
            this.m_textBoxSupplyResults.Information = "";
            this.m_textBoxSupplyResults.Location = new System.Drawing.Point(118, 48);
            this.m_textBoxSupplyResults.Name = "m_textBoxSupplyResults";
            this.m_textBoxSupplyResults.Size = new System.Drawing.Size(246, 21);
            this.m_textBoxSupplyResults.TabIndex = 3;
            this.m_textBoxSupplyResults.TextChanged += new System.EventHandler(this.m_textBoxSupplyResults_TextChanged);
            // 
            // m_comboBoxOutputDatasource
            // 
            this.m_comboBoxOutputDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOutputDatasource.AutoDropDownHeight = false;
            this.m_comboBoxOutputDatasource.AutoDropDownWidth = false;
            this.m_comboBoxOutputDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOutputDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxOutputDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOutputDatasource.FormattingEnabled = true;
            this.m_comboBoxOutputDatasource.IncludeReadOnly = false;
            this.m_comboBoxOutputDatasource.Information = "";
            this.m_comboBoxOutputDatasource.Location = new System.Drawing.Point(118, 20);
            this.m_comboBoxOutputDatasource.Name = "m_comboBoxOutputDatasource";
            this.m_comboBoxOutputDatasource.Size = new System.Drawing.Size(246, 22);
            this.m_comboBoxOutputDatasource.TabIndex = 1;
            this.m_comboBoxOutputDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOutputDatasource_SelectedIndexChanged);
            // 
            // m_textBoxDemandResults
            // 
            this.m_textBoxDemandResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDemandResults.ComboboxDatasource = null;
            this.m_textBoxDemandResults.Datasoruce = null;
            this.m_textBoxDemandResults.Information = "";
            this.m_textBoxDemandResults.Location = new System.Drawing.Point(118, 75);
            this.m_textBoxDemandResults.Name = "m_textBoxDemandResults";
            this.m_textBoxDemandResults.Size = new System.Drawing.Size(246, 21);
            this.m_textBoxDemandResults.TabIndex = 5;
            this.m_textBoxDemandResults.TextChanged += new System.EventHandler(this.m_textBoxDemandResults_TextChanged);
            // 
            // m_labelOutputDatasource
            // 
            this.m_labelOutputDatasource.AutoSize = true;
            this.m_labelOutputDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOutputDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelOutputDatasource.Name = "m_labelOutputDatasource";
            this.m_labelOutputDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelOutputDatasource.TabIndex = 0;
            this.m_labelOutputDatasource.Text = "datasource:";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxLeastMode);
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxFromCenter);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxCenterCount);
            this.m_groupBoxSetting.Controls.Add(this.m_labelCenterCount);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(370, 94);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_checkBoxLeastMode
            // 
            this.m_checkBoxLeastMode.AutoSize = true;
            this.m_checkBoxLeastMode.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLeastMode.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxLeastMode.InformationText = "";
            this.m_checkBoxLeastMode.Location = new System.Drawing.Point(6, 47);
            this.m_checkBoxLeastMode.Name = "m_checkBoxLeastMode";
            this.m_checkBoxLeastMode.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxLeastMode.TabIndex = 2;
            this.m_checkBoxLeastMode.Text = "LeastMode";
            this.m_checkBoxLeastMode.UseVisualStyleBackColor = true;
            this.m_checkBoxLeastMode.CheckedChanged += new System.EventHandler(this.m_checkBoxLeastMode_CheckedChanged);
            // 
            // m_checkBoxFromCenter
            // 
            this.m_checkBoxFromCenter.AutoSize = true;
            this.m_checkBoxFromCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFromCenter.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxFromCenter.InformationText = "";
            this.m_checkBoxFromCenter.Location = new System.Drawing.Point(6, 69);
            this.m_checkBoxFromCenter.Name = "m_checkBoxFromCenter";
            this.m_checkBoxFromCenter.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxFromCenter.TabIndex = 3;
            this.m_checkBoxFromCenter.Text = "FormCenter";
            this.m_checkBoxFromCenter.UseVisualStyleBackColor = true;
            // 
            // m_textBoxCenterCount
            // 
            this.m_textBoxCenterCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCenterCount.DecimalDigits = 22;
            this.m_textBoxCenterCount.Information = "";
            this.m_textBoxCenterCount.Location = new System.Drawing.Point(118, 20);
            this.m_textBoxCenterCount.Name = "m_textBoxCenterCount";
            this.m_textBoxCenterCount.Size = new System.Drawing.Size(246, 21);
            this.m_textBoxCenterCount.TabIndex = 1;
            this.m_textBoxCenterCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCenterCount.Value = 0D;
            // 
            // m_labelCenterCount
            // 
            this.m_labelCenterCount.AutoSize = true;
            this.m_labelCenterCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterCount.Location = new System.Drawing.Point(7, 23);
            this.m_labelCenterCount.Name = "m_labelCenterCount";
            this.m_labelCenterCount.Size = new System.Drawing.Size(77, 12);
            this.m_labelCenterCount.TabIndex = 0;
            this.m_labelCenterCount.Text = "CenterCount:";
            // 
            // FormFindLocationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 261);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindLocationSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindLocationSetting";
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSupplyResults;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDemandResults;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxSupplyResults;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxOutputDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDemandResults;
        private SuperMap.Desktop.UI.UILabel m_labelOutputDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFromCenter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCenterCount;
        private SuperMap.Desktop.UI.UILabel m_labelCenterCount;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLeastMode;
    }
}
