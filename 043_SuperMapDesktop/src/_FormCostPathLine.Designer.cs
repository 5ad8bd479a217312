namespace SuperMap.Desktop
{
    partial class _FormCostPathLine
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
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSmoothDegree = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textboxSmoothDegree = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxCostData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxCostDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxCostDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelCostDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCostDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxSetting.SuspendLayout();
            this.m_groupBoxCostData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(194, 269);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 182);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(256, 79);
            this.m_groupBoxResultData.TabIndex = 3;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Information = "";
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(98, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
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
            this.m_comboBoxSmoothMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSmoothMethod.AutoDropDownHeight = false;
            this.m_comboBoxSmoothMethod.AutoDropDownWidth = false;
            this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSmoothMethod.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSmoothMethod.FormattingEnabled = true;
            this.m_comboBoxSmoothMethod.Information = "";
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
            this.m_groupBoxSetting.Controls.Add(this.m_textboxSmoothDegree);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 97);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(256, 79);
            this.m_groupBoxSetting.TabIndex = 2;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_textboxSmoothDegree
            // 
            this.m_textboxSmoothDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textboxSmoothDegree.DecimalDigits = 22;
            this.m_textboxSmoothDegree.Information = "";
            this.m_textboxSmoothDegree.Location = new System.Drawing.Point(98, 49);
            this.m_textboxSmoothDegree.MaxValue = 2147483647;
            this.m_textboxSmoothDegree.MinValue = 0;
            this.m_textboxSmoothDegree.Name = "m_textboxSmoothDegree";
            this.m_textboxSmoothDegree.NeedLimitDecimalDigits = false;
            this.m_textboxSmoothDegree.Size = new System.Drawing.Size(150, 21);
            this.m_textboxSmoothDegree.TabIndex = 3;
            this.m_textboxSmoothDegree.Text = "2";
            this.m_textboxSmoothDegree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textboxSmoothDegree.Value = 2;
            this.m_textboxSmoothDegree.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textboxSmoothDegree.TextChanged += new System.EventHandler(this.m_textboxSmoothDegree_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(113, 269);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxCostData
            // 
            this.m_groupBoxCostData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCostData.Controls.Add(this.m_comboBoxCostDataset);
            this.m_groupBoxCostData.Controls.Add(this.m_comboBoxCostDatasource);
            this.m_groupBoxCostData.Controls.Add(this.m_labelCostDatasource);
            this.m_groupBoxCostData.Controls.Add(this.m_labelCostDataset);
            this.m_groupBoxCostData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxCostData.Name = "m_groupBoxCostData";
            this.m_groupBoxCostData.Size = new System.Drawing.Size(256, 79);
            this.m_groupBoxCostData.TabIndex = 0;
            this.m_groupBoxCostData.TabStop = false;
            this.m_groupBoxCostData.Text = "CostData";
            // 
            // m_comboBoxCostDataset
            // 
            this.m_comboBoxCostDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCostDataset.AutoDropDownHeight = false;
            this.m_comboBoxCostDataset.AutoDropDownWidth = false;
            this.m_comboBoxCostDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCostDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxCostDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCostDataset.FormattingEnabled = true;
            this.m_comboBoxCostDataset.Information = "";
            this.m_comboBoxCostDataset.IsFirstItemEmpty = false;
            this.m_comboBoxCostDataset.Location = new System.Drawing.Point(100, 49);
            this.m_comboBoxCostDataset.Name = "m_comboBoxCostDataset";
            this.m_comboBoxCostDataset.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxCostDataset.TabIndex = 3;
            // 
            // m_comboBoxCostDatasource
            // 
            this.m_comboBoxCostDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxCostDatasource.AutoDropDownHeight = false;
            this.m_comboBoxCostDatasource.AutoDropDownWidth = false;
            this.m_comboBoxCostDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCostDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxCostDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCostDatasource.FormattingEnabled = true;
            this.m_comboBoxCostDatasource.Location = new System.Drawing.Point(100, 21);
            this.m_comboBoxCostDatasource.Name = "m_comboBoxCostDatasource";
            this.m_comboBoxCostDatasource.Size = new System.Drawing.Size(150, 22);
            this.m_comboBoxCostDatasource.TabIndex = 1;
            // 
            // m_labelCostDatasource
            // 
            this.m_labelCostDatasource.AutoSize = true;
            this.m_labelCostDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCostDatasource.Location = new System.Drawing.Point(6, 26);
            this.m_labelCostDatasource.Name = "m_labelCostDatasource";
            this.m_labelCostDatasource.Size = new System.Drawing.Size(95, 12);
            this.m_labelCostDatasource.TabIndex = 0;
            this.m_labelCostDatasource.Text = "CostDatasource:";
            // 
            // m_labelCostDataset
            // 
            this.m_labelCostDataset.AutoSize = true;
            this.m_labelCostDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCostDataset.Location = new System.Drawing.Point(6, 53);
            this.m_labelCostDataset.Name = "m_labelCostDataset";
            this.m_labelCostDataset.Size = new System.Drawing.Size(77, 12);
            this.m_labelCostDataset.TabIndex = 2;
            this.m_labelCostDataset.Text = "CostDataset:";
            // 
            // _FormCostPathLine
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(279, 304);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxCostData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCostPathLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCostPathLine";
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.m_groupBoxCostData.ResumeLayout(false);
            this.m_groupBoxCostData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UI.UIButton m_buttonCancel;
        private UI.UIGroupBox m_groupBoxResultData;
        private UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private UI.UILabel m_labelResultDatasetName;
        private UI.UILabel m_labelResultDatasource;
        private UI.UIComboBox m_comboBoxSmoothMethod;
        private UI.UILabel m_labelSmoothMethod;
        private UI.UILabel m_labelSmoothDegree;
        private UI.UIGroupBox m_groupBoxSetting;
        private UI.TextBoxNumeric m_textboxSmoothDegree;
        private UI.UIButton m_buttonOK;
        private UI.UIGroupBox m_groupBoxCostData;
        private UI.ComboBoxDataset m_comboBoxCostDataset;
        private UI.ComboBoxDatasource m_comboBoxCostDatasource;
        private UI.UILabel m_labelCostDatasource;
        private UI.UILabel m_labelCostDataset;
    }
}
