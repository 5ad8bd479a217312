namespace SuperMap.Desktop
{
    partial class FormCenterImport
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
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttoFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxLinkField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelLinkField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxCenterTypeField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelCenterType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCenterName = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelCenterName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMaxWeightField = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelMaxWeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(121, 267);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(202, 267);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_buttoFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_textBoxFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxLinkField);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelLinkField);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelFilter);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(265, 132);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "Data";
            // 
            // m_buttoFilter
            // 
            this.m_buttoFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttoFilter.Enabled = false;
            this.m_buttoFilter.Location = new System.Drawing.Point(236, 75);
            this.m_buttoFilter.Name = "m_buttoFilter";
            this.m_buttoFilter.Size = new System.Drawing.Size(23, 21);
            this.m_buttoFilter.TabIndex = 6;
            this.m_buttoFilter.Text = "...";
            this.m_buttoFilter.UseVisualStyleBackColor = true;
            this.m_buttoFilter.Click += new System.EventHandler(this.m_buttoFilter_Click);
            // 
            // m_textBoxFilter
            // 
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.Enabled = false;
            this.m_textBoxFilter.Location = new System.Drawing.Point(100, 76);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(133, 21);
            this.m_textBoxFilter.TabIndex = 5;
            // 
            // m_comboBoxLinkField
            // 
            this.m_comboBoxLinkField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLinkField.AutoDropDownHeight = false;
            this.m_comboBoxLinkField.AutoDropDownWidth = false;
            this.m_comboBoxLinkField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLinkField.ComboboxFieldMode = SuperMap.Desktop.UI.ComboBoxField.FieldMode.SystemFieldID;
            this.m_comboBoxLinkField.SuggestFieldNames = new string[0];
            this.m_comboBoxLinkField.Dataset = null;
            this.m_comboBoxLinkField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxLinkField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLinkField.FormattingEnabled = true;
            this.m_comboBoxLinkField.Information = "";
            this.m_comboBoxLinkField.IsFirstItemEmpty = false;
            this.m_comboBoxLinkField.Location = new System.Drawing.Point(100, 103);
            this.m_comboBoxLinkField.Name = "m_comboBoxLinkField";
            this.m_comboBoxLinkField.SelectedText = "";
            this.m_comboBoxLinkField.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxLinkField.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxLinkField.IncludeSystemFields = true;
            this.m_comboBoxLinkField.TabIndex = 8;
            // 
            // m_labelLinkField
            // 
            this.m_labelLinkField.AutoSize = true;
            this.m_labelLinkField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLinkField.Location = new System.Drawing.Point(6, 106);
            this.m_labelLinkField.Name = "m_labelLinkField";
            this.m_labelLinkField.Size = new System.Drawing.Size(65, 12);
            this.m_labelLinkField.TabIndex = 7;
            this.m_labelLinkField.Text = "LinkField:";
            // 
            // m_labelFilter
            // 
            this.m_labelFilter.AutoSize = true;
            this.m_labelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFilter.Location = new System.Drawing.Point(6, 80);
            this.m_labelFilter.Name = "m_labelFilter";
            this.m_labelFilter.Size = new System.Drawing.Size(47, 12);
            this.m_labelFilter.TabIndex = 4;
            this.m_labelFilter.Text = "Filter:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(100, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "dataset:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "datasource:";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxCenterTypeField);
            this.m_groupBoxSetting.Controls.Add(this.m_labelCenterType);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxCenterName);
            this.m_groupBoxSetting.Controls.Add(this.m_labelCenterName);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxMaxWeightField);
            this.m_groupBoxSetting.Controls.Add(this.m_labelMaxWeight);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 150);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(265, 104);
            this.m_groupBoxSetting.TabIndex = 1;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_comboBoxCenterTypeField
            // 
            this.m_comboBoxCenterTypeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCenterTypeField.AutoDropDownHeight = false;
            this.m_comboBoxCenterTypeField.AutoDropDownWidth = false;
            this.m_comboBoxCenterTypeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCenterTypeField.ComboboxFieldMode = SuperMap.Desktop.UI.ComboBoxField.FieldMode.SystemFieldID;
            this.m_comboBoxCenterTypeField.SuggestFieldNames = new string[0];
            this.m_comboBoxCenterTypeField.Dataset = null;
            this.m_comboBoxCenterTypeField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxCenterTypeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCenterTypeField.FormattingEnabled = true;
            this.m_comboBoxCenterTypeField.Information = "";
            this.m_comboBoxCenterTypeField.IsFirstItemEmpty = false;
            this.m_comboBoxCenterTypeField.Location = new System.Drawing.Point(100, 76);
            this.m_comboBoxCenterTypeField.Name = "m_comboBoxCenterTypeField";
            this.m_comboBoxCenterTypeField.SelectedText = "";
            this.m_comboBoxCenterTypeField.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxCenterTypeField.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxCenterTypeField.IncludeSystemFields = true;
            this.m_comboBoxCenterTypeField.TabIndex = 3;
            // 
            // m_labelCenterType
            // 
            this.m_labelCenterType.AutoSize = true;
            this.m_labelCenterType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterType.Location = new System.Drawing.Point(6, 79);
            this.m_labelCenterType.Name = "m_labelCenterType";
            this.m_labelCenterType.Size = new System.Drawing.Size(71, 12);
            this.m_labelCenterType.TabIndex = 2;
            this.m_labelCenterType.Text = "CenterType:";
            // 
            // m_comboBoxCenterName
            // 
            this.m_comboBoxCenterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCenterName.AutoDropDownHeight = false;
            this.m_comboBoxCenterName.AutoDropDownWidth = false;
            this.m_comboBoxCenterName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCenterName.ComboboxFieldMode = SuperMap.Desktop.UI.ComboBoxField.FieldMode.SystemFieldID;
            this.m_comboBoxCenterName.SuggestFieldNames = new string[0];
            this.m_comboBoxCenterName.Dataset = null;
            this.m_comboBoxCenterName.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxCenterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCenterName.FormattingEnabled = true;
            this.m_comboBoxCenterName.Information = "";
            this.m_comboBoxCenterName.IsFirstItemEmpty = false;
            this.m_comboBoxCenterName.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxCenterName.Name = "m_comboBoxCenterName";
            this.m_comboBoxCenterName.SelectedText = "";
            this.m_comboBoxCenterName.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxCenterName.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxCenterName.IncludeSystemFields = true;
            this.m_comboBoxCenterName.TabIndex = 1;
            // 
            // m_labelCenterName
            // 
            this.m_labelCenterName.AutoSize = true;
            this.m_labelCenterName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterName.Location = new System.Drawing.Point(6, 23);
            this.m_labelCenterName.Name = "m_labelCenterName";
            this.m_labelCenterName.Size = new System.Drawing.Size(71, 12);
            this.m_labelCenterName.TabIndex = 0;
            this.m_labelCenterName.Text = "CenterName:";
            // 
            // m_comboBoxMaxWeightField
            // 
            this.m_comboBoxMaxWeightField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMaxWeightField.AutoDropDownHeight = false;
            this.m_comboBoxMaxWeightField.AutoDropDownWidth = false;
            this.m_comboBoxMaxWeightField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMaxWeightField.ComboboxFieldMode = SuperMap.Desktop.UI.ComboBoxField.FieldMode.SystemFieldID;
            this.m_comboBoxMaxWeightField.SuggestFieldNames = new string[0];
            this.m_comboBoxMaxWeightField.Dataset = null;
            this.m_comboBoxMaxWeightField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxMaxWeightField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMaxWeightField.FormattingEnabled = true;
            this.m_comboBoxMaxWeightField.Information = "";
            this.m_comboBoxMaxWeightField.IsFirstItemEmpty = false;
            this.m_comboBoxMaxWeightField.Location = new System.Drawing.Point(100, 48);
            this.m_comboBoxMaxWeightField.Name = "m_comboBoxMaxWeightField";
            this.m_comboBoxMaxWeightField.SelectedText = "";
            this.m_comboBoxMaxWeightField.Size = new System.Drawing.Size(159, 22);
            this.m_comboBoxMaxWeightField.FieldTypes = new SuperMap.Data.FieldType[0];
            this.m_comboBoxMaxWeightField.IncludeSystemFields = true;
            this.m_comboBoxMaxWeightField.TabIndex = 1;
            // 
            // m_labelMaxWeight
            // 
            this.m_labelMaxWeight.AutoSize = true;
            this.m_labelMaxWeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxWeight.Location = new System.Drawing.Point(6, 51);
            this.m_labelMaxWeight.Name = "m_labelMaxWeight";
            this.m_labelMaxWeight.Size = new System.Drawing.Size(65, 12);
            this.m_labelMaxWeight.TabIndex = 0;
            this.m_labelMaxWeight.Text = "MaxWeight:";
            // 
            // FormCenterImport
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(289, 302);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCenterImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FormCenterImport";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxCenterTypeField;
        private SuperMap.Desktop.UI.UILabel m_labelCenterType;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxMaxWeightField;
        private SuperMap.Desktop.UI.UILabel m_labelMaxWeight;
        private SuperMap.Desktop.UI.UIButton m_buttoFilter;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFilter;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxLinkField;
        private SuperMap.Desktop.UI.UILabel m_labelLinkField;
        private SuperMap.Desktop.UI.UILabel m_labelFilter;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxCenterName;
        private SuperMap.Desktop.UI.UILabel m_labelCenterName;
    }
}
