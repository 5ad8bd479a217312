namespace SuperMap.Desktop
{
    partial class _FormGridResample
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
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRowCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRowCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxColumnCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelColumnCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxCellSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCellSize = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResampleMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelResampleMode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_errorProviderDatasetName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(271, 73);
            this.m_groupBoxSourceDataset.TabIndex = 0;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(11, 48);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelSourceDataset.TabIndex = 3;
            this.m_labelSourceDataset.Text = "Dataset";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(102, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(163, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(11, 22);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelSourceDatasource.TabIndex = 1;
            this.m_labelSourceDatasource.Text = "Datasource";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(102, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(163, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 91);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(271, 73);
            this.m_groupBoxResultDataset.TabIndex = 3;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(102, 46);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxResultDataset.TabIndex = 5;
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(11, 49);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelResultDataset.TabIndex = 3;
            this.m_labelResultDataset.Text = "Dataset";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelResultDatasource.TabIndex = 1;
            this.m_labelResultDatasource.Text = "Datasource";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(102, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(163, 22);
            this.m_comboBoxResultDatasource.TabIndex = 4;
            // 
            // m_groupBoxSettings
            // 
            this.m_groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxRowCount);
            this.m_groupBoxSettings.Controls.Add(this.m_labelRowCount);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxColumnCount);
            this.m_groupBoxSettings.Controls.Add(this.m_labelColumnCount);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxCellSize);
            this.m_groupBoxSettings.Controls.Add(this.m_labelCellSize);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxResampleMode);
            this.m_groupBoxSettings.Controls.Add(this.m_labelResampleMode);
            this.m_groupBoxSettings.Location = new System.Drawing.Point(12, 170);
            this.m_groupBoxSettings.Name = "m_groupBoxSettings";
            this.m_groupBoxSettings.Size = new System.Drawing.Size(271, 128);
            this.m_groupBoxSettings.TabIndex = 6;
            this.m_groupBoxSettings.TabStop = false;
            this.m_groupBoxSettings.Text = "Settings";
            // 
            // m_textBoxRowCount
            // 
            this.m_textBoxRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRowCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRowCount.DecimalDigits = 22;
            this.m_textBoxRowCount.Enabled = false;
            this.m_textBoxRowCount.Location = new System.Drawing.Point(102, 74);
            this.m_textBoxRowCount.Name = "m_textBoxRowCount";
            this.m_textBoxRowCount.ReadOnly = true;
            this.m_textBoxRowCount.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxRowCount.TabIndex = 10;
            this.m_textBoxRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRowCount.Value = 0;
            // 
            // m_labelRowCount
            // 
            this.m_labelRowCount.AutoSize = true;
            this.m_labelRowCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRowCount.Location = new System.Drawing.Point(11, 77);
            this.m_labelRowCount.Name = "m_labelRowCount";
            this.m_labelRowCount.Size = new System.Drawing.Size(53, 12);
            this.m_labelRowCount.TabIndex = 9;
            this.m_labelRowCount.Text = "RowCount";
            // 
            // m_textBoxColumnCount
            // 
            this.m_textBoxColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxColumnCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxColumnCount.DecimalDigits = 22;
            this.m_textBoxColumnCount.Enabled = false;
            this.m_textBoxColumnCount.Location = new System.Drawing.Point(102, 101);
            this.m_textBoxColumnCount.Name = "m_textBoxColumnCount";
            this.m_textBoxColumnCount.ReadOnly = true;
            this.m_textBoxColumnCount.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxColumnCount.TabIndex = 9;
            this.m_textBoxColumnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxColumnCount.Value = 0;
            // 
            // m_labelColumnCount
            // 
            this.m_labelColumnCount.AutoSize = true;
            this.m_labelColumnCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColumnCount.Location = new System.Drawing.Point(11, 104);
            this.m_labelColumnCount.Name = "m_labelColumnCount";
            this.m_labelColumnCount.Size = new System.Drawing.Size(71, 12);
            this.m_labelColumnCount.TabIndex = 7;
            this.m_labelColumnCount.Text = "ColumnCount";
            // 
            // m_textBoxCellSize
            // 
            this.m_textBoxCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCellSize.DecimalDigits = 22;
            this.m_textBoxCellSize.Location = new System.Drawing.Point(102, 47);
            this.m_textBoxCellSize.MinValue = 0;
            this.m_textBoxCellSize.Name = "m_textBoxCellSize";
            this.m_textBoxCellSize.RangeType = SuperMap.Desktop.RangeType.MinValueLessThan;
            this.m_textBoxCellSize.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxCellSize.TabIndex = 8;
            this.m_textBoxCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCellSize.Value = 0;
            // 
            // m_labelCellSize
            // 
            this.m_labelCellSize.AutoSize = true;
            this.m_labelCellSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCellSize.Location = new System.Drawing.Point(11, 50);
            this.m_labelCellSize.Name = "m_labelCellSize";
            this.m_labelCellSize.Size = new System.Drawing.Size(53, 12);
            this.m_labelCellSize.TabIndex = 5;
            this.m_labelCellSize.Text = "CellSize";
            // 
            // m_comboBoxResampleMode
            // 
            this.m_comboBoxResampleMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResampleMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResampleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResampleMode.FormattingEnabled = true;
            this.m_comboBoxResampleMode.Location = new System.Drawing.Point(102, 21);
            this.m_comboBoxResampleMode.Name = "m_comboBoxResampleMode";
            this.m_comboBoxResampleMode.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxResampleMode.TabIndex = 7;
            // 
            // m_labelResampleMode
            // 
            this.m_labelResampleMode.AutoSize = true;
            this.m_labelResampleMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResampleMode.Location = new System.Drawing.Point(11, 24);
            this.m_labelResampleMode.Name = "m_labelResampleMode";
            this.m_labelResampleMode.Size = new System.Drawing.Size(77, 12);
            this.m_labelResampleMode.TabIndex = 1;
            this.m_labelResampleMode.Text = "ResampleMode";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(208, 304);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 12;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(127, 304);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 11;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_errorProviderDatasetName
            // 
            this.m_errorProviderDatasetName.ContainerControl = this;
            // 
            // _FormGridResample
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(295, 339);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxSettings);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGridResample";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormGridResample";
            this.Load += new System.EventHandler(this._FormGridResample_Load);
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxSettings.ResumeLayout(false);
            this.m_groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultDataset;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSettings;
        private SuperMap.Desktop.UI.UILabel m_labelResampleMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxResampleMode;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCellSize;
        private SuperMap.Desktop.UI.UILabel m_labelCellSize;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRowCount;
        private SuperMap.Desktop.UI.UILabel m_labelRowCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxColumnCount;
        private SuperMap.Desktop.UI.UILabel m_labelColumnCount;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private System.Windows.Forms.ErrorProvider m_errorProviderDatasetName;

    }
}
