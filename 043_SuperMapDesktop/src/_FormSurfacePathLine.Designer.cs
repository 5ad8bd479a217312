namespace SuperMap.Desktop
{
    partial class _FormSurfacePathLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSmoothDegree = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxMaxDownslopeDegree = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMaxUpslopeDegree = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textboxSmoothDegree = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxUpslopeDegree = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxDownslopeDegree = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxDEMData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDEMDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDEMDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDEMDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDEMDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.m_groupBoxDEMData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(455, 185);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 97);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(256, 79);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(98, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(6, 52);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSmoothMethod
            // 
            this.m_comboBoxSmoothMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSmoothMethod.AutoDropDownHeight = false;
            this.m_comboBoxSmoothMethod.AutoDropDownWidth = false;
            this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSmoothMethod.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSmoothMethod.FormattingEnabled = true;
            this.m_comboBoxSmoothMethod.Location = new System.Drawing.Point(99, 21);
            this.m_comboBoxSmoothMethod.Name = "m_comboBoxSmoothMethod";
            this.m_comboBoxSmoothMethod.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxSmoothMethod.TabIndex = 1;
            // 
            // m_labelSmoothMethod
            // 
            this.m_labelSmoothMethod.AutoSize = true;
            this.m_labelSmoothMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothMethod.Location = new System.Drawing.Point(6, 25);
            this.m_labelSmoothMethod.Name = "m_labelSmoothMethod";
            this.m_labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothMethod.TabIndex = 0;
            this.m_labelSmoothMethod.Text = "SmoothMethod:";
            // 
            // m_labelSmoothDegree
            // 
            this.m_labelSmoothDegree.AutoSize = true;
            this.m_labelSmoothDegree.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothDegree.Location = new System.Drawing.Point(6, 53);
            this.m_labelSmoothDegree.Name = "m_labelSmoothDegree";
            this.m_labelSmoothDegree.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothDegree.TabIndex = 2;
            this.m_labelSmoothDegree.Text = "SmoothDegree:";
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxSmoothMethod);
            this.m_groupBoxSetting.Controls.Add(this.m_labelSmoothMethod);
            this.m_groupBoxSetting.Controls.Add(this.m_labelSmoothDegree);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxMaxDownslopeDegree);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxMaxUpslopeDegree);
            this.m_groupBoxSetting.Controls.Add(this.m_textboxSmoothDegree);
            this.m_groupBoxSetting.Controls.Add(this.m_labelMaxUpslopeDegree);
            this.m_groupBoxSetting.Controls.Add(this.m_labelMaxDownslopeDegree);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(274, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(256, 164);
            this.m_groupBoxSetting.TabIndex = 2;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_textBoxMaxDownslopeDegree
            // 
            this.m_textBoxMaxDownslopeDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxDownslopeDegree.DecimalDigits = 22;
            this.m_textBoxMaxDownslopeDegree.Location = new System.Drawing.Point(98, 103);
            this.m_textBoxMaxDownslopeDegree.MaxValue = 90D;
            this.m_textBoxMaxDownslopeDegree.MinValue = 0D;
            this.m_textBoxMaxDownslopeDegree.Name = "m_textBoxMaxDownslopeDegree";
            this.m_textBoxMaxDownslopeDegree.NeedLimitDecimalDigits = false;
            this.m_textBoxMaxDownslopeDegree.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxMaxDownslopeDegree.TabIndex = 7;
            this.m_textBoxMaxDownslopeDegree.Text = "90";
            this.m_textBoxMaxDownslopeDegree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxDownslopeDegree.Value = 90D;
            // 
            // m_textBoxMaxUpslopeDegree
            // 
            this.m_textBoxMaxUpslopeDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxUpslopeDegree.DecimalDigits = 22;
            this.m_textBoxMaxUpslopeDegree.Location = new System.Drawing.Point(98, 76);
            this.m_textBoxMaxUpslopeDegree.MaxValue = 90D;
            this.m_textBoxMaxUpslopeDegree.MinValue = 0D;
            this.m_textBoxMaxUpslopeDegree.Name = "m_textBoxMaxUpslopeDegree";
            this.m_textBoxMaxUpslopeDegree.NeedLimitDecimalDigits = false;
            this.m_textBoxMaxUpslopeDegree.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxMaxUpslopeDegree.TabIndex = 5;
            this.m_textBoxMaxUpslopeDegree.Text = "90";
            this.m_textBoxMaxUpslopeDegree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxUpslopeDegree.Value = 90D;
            // 
            // m_textboxSmoothDegree
            // 
            this.m_textboxSmoothDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textboxSmoothDegree.DecimalDigits = 22;
            this.m_textboxSmoothDegree.Location = new System.Drawing.Point(98, 49);
            this.m_textboxSmoothDegree.MaxValue = 2147483647D;
            this.m_textboxSmoothDegree.MinValue = 0D;
            this.m_textboxSmoothDegree.Name = "m_textboxSmoothDegree";
            this.m_textboxSmoothDegree.NeedLimitDecimalDigits = false;
            this.m_textboxSmoothDegree.Size = new System.Drawing.Size(150, 21);
            this.m_textboxSmoothDegree.TabIndex = 3;
            this.m_textboxSmoothDegree.Text = "2";
            this.m_textboxSmoothDegree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textboxSmoothDegree.Value = 2D;
            this.m_textboxSmoothDegree.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_textboxSmoothDegree.TextChanged += new System.EventHandler(this.m_textboxSmoothDegree_TextChanged);
            // 
            // m_labelMaxUpslopeDegree
            // 
            this.m_labelMaxUpslopeDegree.AutoSize = true;
            this.m_labelMaxUpslopeDegree.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxUpslopeDegree.Location = new System.Drawing.Point(6, 80);
            this.m_labelMaxUpslopeDegree.Name = "m_labelMaxUpslopeDegree";
            this.m_labelMaxUpslopeDegree.Size = new System.Drawing.Size(89, 12);
            this.m_labelMaxUpslopeDegree.TabIndex = 4;
            this.m_labelMaxUpslopeDegree.Text = "UpslopeDegree:";
            // 
            // m_labelMaxDownslopeDegree
            // 
            this.m_labelMaxDownslopeDegree.AutoSize = true;
            this.m_labelMaxDownslopeDegree.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxDownslopeDegree.Location = new System.Drawing.Point(6, 107);
            this.m_labelMaxDownslopeDegree.Name = "m_labelMaxDownslopeDegree";
            this.m_labelMaxDownslopeDegree.Size = new System.Drawing.Size(101, 12);
            this.m_labelMaxDownslopeDegree.TabIndex = 6;
            this.m_labelMaxDownslopeDegree.Text = "DownslopeDegree:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(374, 185);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxDEMData
            // 
            this.m_groupBoxDEMData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDEMData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDEMData.Controls.Add(this.m_comboBoxDEMDataset);
            this.m_groupBoxDEMData.Controls.Add(this.m_comboBoxDEMDatasource);
            this.m_groupBoxDEMData.Controls.Add(this.m_labelDEMDatasource);
            this.m_groupBoxDEMData.Controls.Add(this.m_labelDEMDataset);
            this.m_groupBoxDEMData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxDEMData.Name = "m_groupBoxDEMData";
            this.m_groupBoxDEMData.Size = new System.Drawing.Size(256, 79);
            this.m_groupBoxDEMData.TabIndex = 0;
            this.m_groupBoxDEMData.TabStop = false;
            this.m_groupBoxDEMData.Text = "DEMData";
            // 
            // m_comboBoxDEMDataset
            // 
            this.m_comboBoxDEMDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDEMDataset.AutoDropDownHeight = false;
            this.m_comboBoxDEMDataset.AutoDropDownWidth = false;
            this.m_comboBoxDEMDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDEMDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDEMDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDEMDataset.FormattingEnabled = true;
            this.m_comboBoxDEMDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDEMDataset.Location = new System.Drawing.Point(100, 47);
            this.m_comboBoxDEMDataset.Name = "m_comboBoxDEMDataset";
            this.m_comboBoxDEMDataset.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxDEMDataset.TabIndex = 3;
            // 
            // m_comboBoxDEMDatasource
            // 
            this.m_comboBoxDEMDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDEMDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDEMDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDEMDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDEMDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDEMDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDEMDatasource.FormattingEnabled = true;
            this.m_comboBoxDEMDatasource.Location = new System.Drawing.Point(100, 21);
            this.m_comboBoxDEMDatasource.Name = "m_comboBoxDEMDatasource";
            this.m_comboBoxDEMDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxDEMDatasource.TabIndex = 1;
            // 
            // m_labelDEMDatasource
            // 
            this.m_labelDEMDatasource.AutoSize = true;
            this.m_labelDEMDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDEMDatasource.Location = new System.Drawing.Point(6, 26);
            this.m_labelDEMDatasource.Name = "m_labelDEMDatasource";
            this.m_labelDEMDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelDEMDatasource.TabIndex = 0;
            this.m_labelDEMDatasource.Text = "DEMDatasource:";
            // 
            // m_labelDEMDataset
            // 
            this.m_labelDEMDataset.AutoSize = true;
            this.m_labelDEMDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDEMDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDEMDataset.Name = "m_labelDEMDataset";
            this.m_labelDEMDataset.Size = new System.Drawing.Size(71, 12);
            this.m_labelDEMDataset.TabIndex = 2;
            this.m_labelDEMDataset.Text = "DEMDataset:";
            // 
            // _FormSurfacePathLine
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(540, 220);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxDEMData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSurfacePathLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCostPathLine";
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.m_groupBoxDEMData.ResumeLayout(false);
            this.m_groupBoxDEMData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSmoothMethod;
        private SuperMap.Desktop.UI.UILabel m_labelSmoothMethod;
        private SuperMap.Desktop.UI.UILabel m_labelSmoothDegree;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textboxSmoothDegree;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDEMData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDEMDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDEMDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDEMDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDEMDataset;
        private SuperMap.Desktop.UI.UILabel m_labelMaxDownslopeDegree;
        private SuperMap.Desktop.UI.UILabel m_labelMaxUpslopeDegree;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxDownslopeDegree;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxUpslopeDegree;
    }
}
