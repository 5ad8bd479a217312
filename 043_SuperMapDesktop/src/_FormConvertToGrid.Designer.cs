namespace SuperMap.Desktop
{
    partial class _FormConvertToGrid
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxPixelFormat = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
            this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_labelClipDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxClipDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelClipDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxClipDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxCellSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCellSize = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGridValueField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelGridValueField = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxSleectionAsClipData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_errorProviderDatasetName = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxSettings.SuspendLayout();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxSourceDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(345, 209);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(73, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(424, 209);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(73, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxSettings
            // 
            this.m_groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSettings.Controls.Add(this.m_checkBoxSleectionAsClipData);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxPixelFormat);
            this.m_groupBoxSettings.Controls.Add(this.m_labelPixelFormat);
            this.m_groupBoxSettings.Controls.Add(this.m_labelClipDataset);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxClipDataset);
            this.m_groupBoxSettings.Controls.Add(this.m_labelClipDatasource);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxClipDatasource);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxCellSize);
            this.m_groupBoxSettings.Controls.Add(this.m_labelCellSize);
            this.m_groupBoxSettings.Location = new System.Drawing.Point(242, 12);
            this.m_groupBoxSettings.Name = "m_groupBoxSettings";
            this.m_groupBoxSettings.Size = new System.Drawing.Size(255, 187);
            this.m_groupBoxSettings.TabIndex = 2;
            this.m_groupBoxSettings.TabStop = false;
            this.m_groupBoxSettings.Text = "Settings";
            // 
            // m_comboBoxPixelFormat
            // 
            this.m_comboBoxPixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPixelFormat.AutoDropDownHeight = false;
            this.m_comboBoxPixelFormat.AutoDropDownWidth = false;
            this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPixelFormat.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelFormat.FormattingEnabled = true;
            this.m_comboBoxPixelFormat.Information = "";
            this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(106, 100);
            this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
            this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxPixelFormat.TabIndex = 6;
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(11, 103);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(71, 12);
            this.m_labelPixelFormat.TabIndex = 5;
            this.m_labelPixelFormat.Text = "PixelFormat";
            // 
            // m_labelClipDataset
            // 
            this.m_labelClipDataset.AutoSize = true;
            this.m_labelClipDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipDataset.Location = new System.Drawing.Point(11, 50);
            this.m_labelClipDataset.Name = "m_labelClipDataset";
            this.m_labelClipDataset.Size = new System.Drawing.Size(71, 12);
            this.m_labelClipDataset.TabIndex = 2;
            this.m_labelClipDataset.Text = "ClipDataset";
            // 
            // m_comboBoxClipDataset
            // 
            this.m_comboBoxClipDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxClipDataset.AutoDropDownHeight = false;
            this.m_comboBoxClipDataset.AutoDropDownWidth = false;
            this.m_comboBoxClipDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxClipDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxClipDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxClipDataset.FormattingEnabled = true;
            this.m_comboBoxClipDataset.Information = "";
            this.m_comboBoxClipDataset.IsFirstItemEmpty = false;
            this.m_comboBoxClipDataset.Location = new System.Drawing.Point(106, 47);
            this.m_comboBoxClipDataset.Name = "m_comboBoxClipDataset";
            this.m_comboBoxClipDataset.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxClipDataset.TabIndex = 3;
            // 
            // m_labelClipDatasource
            // 
            this.m_labelClipDatasource.AutoSize = true;
            this.m_labelClipDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelClipDatasource.Name = "m_labelClipDatasource";
            this.m_labelClipDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelClipDatasource.TabIndex = 0;
            this.m_labelClipDatasource.Text = "ClipDatasource";
            // 
            // m_comboBoxClipDatasource
            // 
            this.m_comboBoxClipDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxClipDatasource.AutoDropDownHeight = false;
            this.m_comboBoxClipDatasource.AutoDropDownWidth = false;
            this.m_comboBoxClipDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxClipDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxClipDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxClipDatasource.FormattingEnabled = true;
            this.m_comboBoxClipDatasource.Location = new System.Drawing.Point(106, 19);
            this.m_comboBoxClipDatasource.Name = "m_comboBoxClipDatasource";
            this.m_comboBoxClipDatasource.Size = new System.Drawing.Size(143, 22);
            this.m_comboBoxClipDatasource.TabIndex = 1;
            this.m_comboBoxClipDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxClipDatasource_SelectedIndexChanged);
            // 
            // m_textBoxCellSize
            // 
            this.m_textBoxCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCellSize.DecimalDigits = 22;
            this.m_textBoxCellSize.Location = new System.Drawing.Point(106, 128);
            this.m_textBoxCellSize.Name = "m_textBoxCellSize";
            this.m_textBoxCellSize.Size = new System.Drawing.Size(143, 21);
            this.m_textBoxCellSize.TabIndex = 8;
            this.m_textBoxCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCellSize.Value = 0D;
            this.m_textBoxCellSize.TextChanged += new System.EventHandler(this.m_textBoxCellSize_TextChanged);
            // 
            // m_labelCellSize
            // 
            this.m_labelCellSize.AutoSize = true;
            this.m_labelCellSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCellSize.Location = new System.Drawing.Point(11, 131);
            this.m_labelCellSize.Name = "m_labelCellSize";
            this.m_labelCellSize.Size = new System.Drawing.Size(53, 12);
            this.m_labelCellSize.TabIndex = 7;
            this.m_labelCellSize.Text = "CellSize";
            // 
            // m_comboBoxGridValueField
            // 
            this.m_comboBoxGridValueField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGridValueField.AutoDropDownHeight = false;
            this.m_comboBoxGridValueField.AutoDropDownWidth = false;
            this.m_comboBoxGridValueField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridValueField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxGridValueField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridValueField.FormattingEnabled = true;
            this.m_comboBoxGridValueField.Information = "";
            this.m_comboBoxGridValueField.Location = new System.Drawing.Point(83, 75);
            this.m_comboBoxGridValueField.Name = "m_comboBoxGridValueField";
            this.m_comboBoxGridValueField.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxGridValueField.TabIndex = 5;
            // 
            // m_labelGridValueField
            // 
            this.m_labelGridValueField.AutoSize = true;
            this.m_labelGridValueField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridValueField.Location = new System.Drawing.Point(11, 78);
            this.m_labelGridValueField.Name = "m_labelGridValueField";
            this.m_labelGridValueField.Size = new System.Drawing.Size(35, 12);
            this.m_labelGridValueField.TabIndex = 4;
            this.m_labelGridValueField.Text = "Field";
            // 
            // m_groupBoxResultDataset
            // 
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 122);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(224, 77);
            this.m_groupBoxResultDataset.TabIndex = 1;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(135, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(11, 50);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(11, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(83, 21);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelGridValueField);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxGridValueField);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(224, 104);
            this.m_groupBoxSourceDataset.TabIndex = 0;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_checkBoxSleectionAsClipData
            // 
            this.m_checkBoxSleectionAsClipData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxSleectionAsClipData.AutoSize = true;
            this.m_checkBoxSleectionAsClipData.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSleectionAsClipData.InformationMode = default(SuperMap.Desktop.UI.UICheckBox.InformationType);
            this.m_checkBoxSleectionAsClipData.InformationText = "";
            this.m_checkBoxSleectionAsClipData.Location = new System.Drawing.Point(13, 78);
            this.m_checkBoxSleectionAsClipData.Name = "m_checkBoxSleectionAsClipData";
            this.m_checkBoxSleectionAsClipData.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxSleectionAsClipData.TabIndex = 4;
            this.m_checkBoxSleectionAsClipData.Text = "SelectionAsClipData";
            this.m_checkBoxSleectionAsClipData.UseVisualStyleBackColor = true;
            this.m_checkBoxSleectionAsClipData.CheckedChanged += new System.EventHandler(this.m_checkBoxSleectionAsClipData_CheckedChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(11, 50);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(83, 47);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(11, 24);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(65, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(83, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(135, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_errorProviderDatasetName
            // 
            this.m_errorProviderDatasetName.ContainerControl = this;
            // 
            // _FormConvertToGrid
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(509, 243);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxSettings);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormConvertToGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConvertToGrid";
            this.Load += new System.EventHandler(this._FormConvertToGrid_Load);
            this.m_groupBoxSettings.ResumeLayout(false);
            this.m_groupBoxSettings.PerformLayout();
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderDatasetName)).EndInit();
            this.ResumeLayout(false);
        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSettings;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCellSize;
        private SuperMap.Desktop.UI.UILabel m_labelCellSize;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGridValueField;
        private SuperMap.Desktop.UI.UILabel m_labelGridValueField;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultDataset;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelClipDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxClipDataset;
        private SuperMap.Desktop.UI.UILabel m_labelClipDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxClipDatasource;
        private SuperMap.Desktop.UI.ComboBoxPixelFormat m_comboBoxPixelFormat;
        private SuperMap.Desktop.UI.UILabel m_labelPixelFormat;
        private System.Windows.Forms.ErrorProvider m_errorProviderDatasetName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSleectionAsClipData;
    }
}
