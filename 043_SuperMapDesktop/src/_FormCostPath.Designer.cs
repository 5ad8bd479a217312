namespace SuperMap.Desktop
{
    partial class _FormCostPath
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
            this.m_groupBoxDistanceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDistanceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDistanceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDistanceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDistanceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxDirectionData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDirectionDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDirectionDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDirectionDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDirectionDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxpathType = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonAll = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonZone = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonCell = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxDistanceData.SuspendLayout();
            this.m_groupBoxDirectionData.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxpathType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxDistanceData
            // 
            this.m_groupBoxDistanceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDistanceData.Controls.Add(this.m_comboBoxDistanceDataset);
            this.m_groupBoxDistanceData.Controls.Add(this.m_labelDistanceDataset);
            this.m_groupBoxDistanceData.Controls.Add(this.m_labelDistanceDatasource);
            this.m_groupBoxDistanceData.Controls.Add(this.m_comboBoxDistanceDatasource);
            this.m_groupBoxDistanceData.Location = new System.Drawing.Point(12, 94);
            this.m_groupBoxDistanceData.Name = "m_groupBoxDistanceData";
            this.m_groupBoxDistanceData.Size = new System.Drawing.Size(232, 76);
            this.m_groupBoxDistanceData.TabIndex = 1;
            this.m_groupBoxDistanceData.TabStop = false;
            this.m_groupBoxDistanceData.Text = "DistanceData";
            // 
            // m_comboBoxDistanceDataset
            // 
            this.m_comboBoxDistanceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDistanceDataset.AutoDropDownHeight = false;
            this.m_comboBoxDistanceDataset.AutoDropDownWidth = false;
            this.m_comboBoxDistanceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDistanceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDistanceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDistanceDataset.FormattingEnabled = true;
            this.m_comboBoxDistanceDataset.Information = "";
            this.m_comboBoxDistanceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDistanceDataset.Location = new System.Drawing.Point(87, 46);
            this.m_comboBoxDistanceDataset.Name = "m_comboBoxDistanceDataset";
            this.m_comboBoxDistanceDataset.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxDistanceDataset.TabIndex = 3;
            // 
            // m_labelDistanceDataset
            // 
            this.m_labelDistanceDataset.AutoSize = true;
            this.m_labelDistanceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDistanceDataset.Location = new System.Drawing.Point(8, 49);
            this.m_labelDistanceDataset.Name = "m_labelDistanceDataset";
            this.m_labelDistanceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDistanceDataset.TabIndex = 2;
            this.m_labelDistanceDataset.Text = "Dataset:";
            // 
            // m_labelDistanceDatasource
            // 
            this.m_labelDistanceDatasource.AutoSize = true;
            this.m_labelDistanceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDistanceDatasource.Location = new System.Drawing.Point(8, 23);
            this.m_labelDistanceDatasource.Name = "m_labelDistanceDatasource";
            this.m_labelDistanceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDistanceDatasource.TabIndex = 0;
            this.m_labelDistanceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDistanceDatasource
            // 
            this.m_comboBoxDistanceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDistanceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDistanceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDistanceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDistanceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDistanceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDistanceDatasource.FormattingEnabled = true;
            this.m_comboBoxDistanceDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxDistanceDatasource.Name = "m_comboBoxDistanceDatasource";
            this.m_comboBoxDistanceDatasource.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxDistanceDatasource.TabIndex = 1;
            this.m_comboBoxDistanceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDistanceDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxDirectionData
            // 
            this.m_groupBoxDirectionData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDirectionData.Controls.Add(this.m_comboBoxDirectionDataset);
            this.m_groupBoxDirectionData.Controls.Add(this.m_labelDirectionDataset);
            this.m_groupBoxDirectionData.Controls.Add(this.m_labelDirectionDatasource);
            this.m_groupBoxDirectionData.Controls.Add(this.m_comboBoxDirectionDatasource);
            this.m_groupBoxDirectionData.Location = new System.Drawing.Point(12, 176);
            this.m_groupBoxDirectionData.Name = "m_groupBoxDirectionData";
            this.m_groupBoxDirectionData.Size = new System.Drawing.Size(232, 76);
            this.m_groupBoxDirectionData.TabIndex = 2;
            this.m_groupBoxDirectionData.TabStop = false;
            this.m_groupBoxDirectionData.Text = "DirectionData";
            // 
            // m_comboBoxDirectionDataset
            // 
            this.m_comboBoxDirectionDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDirectionDataset.AutoDropDownHeight = false;
            this.m_comboBoxDirectionDataset.AutoDropDownWidth = false;
            this.m_comboBoxDirectionDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDirectionDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDirectionDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDirectionDataset.FormattingEnabled = true;
            this.m_comboBoxDirectionDataset.Information = "";
            this.m_comboBoxDirectionDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDirectionDataset.Location = new System.Drawing.Point(87, 46);
            this.m_comboBoxDirectionDataset.Name = "m_comboBoxDirectionDataset";
            this.m_comboBoxDirectionDataset.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxDirectionDataset.TabIndex = 3;
            // 
            // m_labelDirectionDataset
            // 
            this.m_labelDirectionDataset.AutoSize = true;
            this.m_labelDirectionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirectionDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelDirectionDataset.Name = "m_labelDirectionDataset";
            this.m_labelDirectionDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDirectionDataset.TabIndex = 2;
            this.m_labelDirectionDataset.Text = "Dataset:";
            // 
            // m_labelDirectionDatasource
            // 
            this.m_labelDirectionDatasource.AutoSize = true;
            this.m_labelDirectionDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirectionDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelDirectionDatasource.Name = "m_labelDirectionDatasource";
            this.m_labelDirectionDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDirectionDatasource.TabIndex = 0;
            this.m_labelDirectionDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDirectionDatasource
            // 
            this.m_comboBoxDirectionDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDirectionDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDirectionDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDirectionDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDirectionDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDirectionDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDirectionDatasource.FormattingEnabled = true;
            this.m_comboBoxDirectionDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxDirectionDatasource.Name = "m_comboBoxDirectionDatasource";
            this.m_comboBoxDirectionDatasource.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxDirectionDatasource.TabIndex = 1;
            this.m_comboBoxDirectionDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDirectionDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(232, 76);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(87, 47);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(87, 21);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(139, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(250, 94);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(222, 76);
            this.m_groupBoxResultData.TabIndex = 4;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.ComboboxDatasource = null;
            this.m_textBoxResultDataset.Datasoruce = null;
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(82, 46);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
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
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(82, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(134, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxpathType
            // 
            this.m_groupBoxpathType.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxpathType.Controls.Add(this.m_radioButtonAll);
            this.m_groupBoxpathType.Controls.Add(this.m_radioButtonZone);
            this.m_groupBoxpathType.Controls.Add(this.m_radioButtonCell);
            this.m_groupBoxpathType.Location = new System.Drawing.Point(250, 12);
            this.m_groupBoxpathType.Name = "m_groupBoxpathType";
            this.m_groupBoxpathType.Size = new System.Drawing.Size(222, 76);
            this.m_groupBoxpathType.TabIndex = 3;
            this.m_groupBoxpathType.TabStop = false;
            this.m_groupBoxpathType.Text = "PathType";
            // 
            // m_radioButtonAll
            // 
            this.m_radioButtonAll.AutoSize = true;
            this.m_radioButtonAll.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonAll.Location = new System.Drawing.Point(118, 20);
            this.m_radioButtonAll.Name = "m_radioButtonAll";
            this.m_radioButtonAll.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonAll.TabIndex = 1;
            this.m_radioButtonAll.TabStop = true;
            this.m_radioButtonAll.Text = "All";
            this.m_radioButtonAll.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonZone
            // 
            this.m_radioButtonZone.AutoSize = true;
            this.m_radioButtonZone.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonZone.Location = new System.Drawing.Point(10, 48);
            this.m_radioButtonZone.Name = "m_radioButtonZone";
            this.m_radioButtonZone.Size = new System.Drawing.Size(47, 16);
            this.m_radioButtonZone.TabIndex = 2;
            this.m_radioButtonZone.TabStop = true;
            this.m_radioButtonZone.Text = "Zone";
            this.m_radioButtonZone.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonCell
            // 
            this.m_radioButtonCell.AutoSize = true;
            this.m_radioButtonCell.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonCell.Location = new System.Drawing.Point(10, 20);
            this.m_radioButtonCell.Name = "m_radioButtonCell";
            this.m_radioButtonCell.Size = new System.Drawing.Size(47, 16);
            this.m_radioButtonCell.TabIndex = 0;
            this.m_radioButtonCell.TabStop = true;
            this.m_radioButtonCell.Text = "Cell";
            this.m_radioButtonCell.UseVisualStyleBackColor = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(315, 261);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(396, 261);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormCostPath
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(483, 295);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxpathType);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxDistanceData);
            this.Controls.Add(this.m_groupBoxDirectionData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCostPath";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CostPath";
            this.Load += new System.EventHandler(this._FormCostPath_Load);
            this.m_groupBoxDistanceData.ResumeLayout(false);
            this.m_groupBoxDistanceData.PerformLayout();
            this.m_groupBoxDirectionData.ResumeLayout(false);
            this.m_groupBoxDirectionData.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxpathType.ResumeLayout(false);
            this.m_groupBoxpathType.PerformLayout();
            this.ResumeLayout(false);
        }

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDistanceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDistanceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDistanceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDistanceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDistanceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDirectionData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDirectionDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDirectionDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDirectionDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDirectionDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxpathType;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonAll;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonZone;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonCell;
    }
}
