namespace SuperMap.Desktop
{
    partial class _FormBasicStatistics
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
            this.m_groupBoxData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxStatisticsResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxVariance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelVariance = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStandardDeviation = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStandardDeviation = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMean = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMean = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonGraphHistogram = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxData.SuspendLayout();
            this.m_groupBoxStatisticsResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxData
            // 
            this.m_groupBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxData.Name = "m_groupBoxData";
            this.m_groupBoxData.Size = new System.Drawing.Size(259, 75);
            this.m_groupBoxData.TabIndex = 0;
            this.m_groupBoxData.TabStop = false;
            this.m_groupBoxData.Text = "SourceData";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(83, 46);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(170, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 49);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(83, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(170, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_groupBoxStatisticsResult
            // 
            this.m_groupBoxStatisticsResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStatisticsResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxVariance);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelVariance);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxStandardDeviation);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelStandardDeviation);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMean);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMean);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMaxValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMaxValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMinValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMinValue);
            this.m_groupBoxStatisticsResult.Location = new System.Drawing.Point(12, 93);
            this.m_groupBoxStatisticsResult.Name = "m_groupBoxStatisticsResult";
            this.m_groupBoxStatisticsResult.Size = new System.Drawing.Size(259, 163);
            this.m_groupBoxStatisticsResult.TabIndex = 1;
            this.m_groupBoxStatisticsResult.TabStop = false;
            this.m_groupBoxStatisticsResult.Text = "StatisticsResult";
            // 
            // m_textBoxVariance
            // 
            this.m_textBoxVariance.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxVariance.DecimalDigits = 22;
            this.m_textBoxVariance.Location = new System.Drawing.Point(83, 129);
            this.m_textBoxVariance.Name = "m_textBoxVariance";
            this.m_textBoxVariance.ReadOnly = true;
            this.m_textBoxVariance.Size = new System.Drawing.Size(170, 21);
            this.m_textBoxVariance.TabIndex = 9;
            this.m_textBoxVariance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxVariance.Value = ((double)(0));
            // 
            // m_labelVariance
            // 
            this.m_labelVariance.AutoSize = true;
            this.m_labelVariance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVariance.Location = new System.Drawing.Point(6, 132);
            this.m_labelVariance.Name = "m_labelVariance";
            this.m_labelVariance.Size = new System.Drawing.Size(59, 12);
            this.m_labelVariance.TabIndex = 8;
            this.m_labelVariance.Text = "Variance:";
            // 
            // m_textBoxStandardDeviation
            // 
            this.m_textBoxStandardDeviation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStandardDeviation.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStandardDeviation.DecimalDigits = 22;
            this.m_textBoxStandardDeviation.Location = new System.Drawing.Point(83, 101);
            this.m_textBoxStandardDeviation.Name = "m_textBoxStandardDeviation";
            this.m_textBoxStandardDeviation.ReadOnly = true;
            this.m_textBoxStandardDeviation.Size = new System.Drawing.Size(170, 21);
            this.m_textBoxStandardDeviation.TabIndex = 7;
            this.m_textBoxStandardDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStandardDeviation.Value = ((double)(0));
            // 
            // m_labelStandardDeviation
            // 
            this.m_labelStandardDeviation.AutoSize = true;
            this.m_labelStandardDeviation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStandardDeviation.Location = new System.Drawing.Point(6, 104);
            this.m_labelStandardDeviation.Name = "m_labelStandardDeviation";
            this.m_labelStandardDeviation.Size = new System.Drawing.Size(107, 12);
            this.m_labelStandardDeviation.TabIndex = 6;
            this.m_labelStandardDeviation.Text = "StandardDeviation";
            // 
            // m_textBoxMean
            // 
            this.m_textBoxMean.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMean.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMean.DecimalDigits = 22;
            this.m_textBoxMean.Location = new System.Drawing.Point(83, 74);
            this.m_textBoxMean.Name = "m_textBoxMean";
            this.m_textBoxMean.ReadOnly = true;
            this.m_textBoxMean.Size = new System.Drawing.Size(170, 21);
            this.m_textBoxMean.TabIndex = 5;
            this.m_textBoxMean.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMean.Value = ((double)(0));
            // 
            // m_labelMean
            // 
            this.m_labelMean.AutoSize = true;
            this.m_labelMean.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMean.Location = new System.Drawing.Point(6, 77);
            this.m_labelMean.Name = "m_labelMean";
            this.m_labelMean.Size = new System.Drawing.Size(35, 12);
            this.m_labelMean.TabIndex = 4;
            this.m_labelMean.Text = "Mean:";
            // 
            // m_textBoxMaxValue
            // 
            this.m_textBoxMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMaxValue.DecimalDigits = 22;
            this.m_textBoxMaxValue.Location = new System.Drawing.Point(83, 47);
            this.m_textBoxMaxValue.Name = "m_textBoxMaxValue";
            this.m_textBoxMaxValue.ReadOnly = true;
            this.m_textBoxMaxValue.Size = new System.Drawing.Size(170, 21);
            this.m_textBoxMaxValue.TabIndex = 3;
            this.m_textBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxValue.Value = ((double)(0));
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(6, 50);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxValue.TabIndex = 2;
            this.m_labelMaxValue.Text = "MaxValue:";
            // 
            // m_textBoxMinValue
            // 
            this.m_textBoxMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMinValue.DecimalDigits = 22;
            this.m_textBoxMinValue.Location = new System.Drawing.Point(83, 20);
            this.m_textBoxMinValue.Name = "m_textBoxMinValue";
            this.m_textBoxMinValue.ReadOnly = true;
            this.m_textBoxMinValue.Size = new System.Drawing.Size(170, 21);
            this.m_textBoxMinValue.TabIndex = 1;
            this.m_textBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinValue.Value = ((double)(0));
            // 
            // m_labelMinValue
            // 
            this.m_labelMinValue.AutoSize = true;
            this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinValue.Location = new System.Drawing.Point(6, 23);
            this.m_labelMinValue.Name = "m_labelMinValue";
            this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinValue.TabIndex = 0;
            this.m_labelMinValue.Text = "MinValue:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(115, 266);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "Statictics";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(196, 266);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Close";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonGraphHistogram
            // 
            this.m_buttonGraphHistogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonGraphHistogram.Location = new System.Drawing.Point(12, 266);
            this.m_buttonGraphHistogram.Name = "m_buttonGraphHistogram";
            this.m_buttonGraphHistogram.Size = new System.Drawing.Size(75, 23);
            this.m_buttonGraphHistogram.TabIndex = 2;
            this.m_buttonGraphHistogram.Text = "GraphHistogram";
            this.m_buttonGraphHistogram.UseVisualStyleBackColor = true;
            this.m_buttonGraphHistogram.Click += new System.EventHandler(this.m_buttonGraphHistogram_Click);
            // 
            // _FormBasicStatistics
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(283, 301);
            this.Controls.Add(this.m_buttonGraphHistogram);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxStatisticsResult);
            this.Controls.Add(this.m_groupBoxData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBasicStatistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BasicStatistics";
            this.m_groupBoxData.ResumeLayout(false);
            this.m_groupBoxData.PerformLayout();
            this.m_groupBoxStatisticsResult.ResumeLayout(false);
            this.m_groupBoxStatisticsResult.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxData;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxStatisticsResult;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinValue;
        private SuperMap.Desktop.UI.UILabel m_labelMinValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStandardDeviation;
        private SuperMap.Desktop.UI.UILabel m_labelStandardDeviation;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMean;
        private SuperMap.Desktop.UI.UILabel m_labelMean;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxValue;
        private SuperMap.Desktop.UI.UILabel m_labelMaxValue;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonGraphHistogram;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxVariance;
        private SuperMap.Desktop.UI.UILabel m_labelVariance;
    }
}
