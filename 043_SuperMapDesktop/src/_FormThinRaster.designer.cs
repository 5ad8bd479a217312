namespace SuperMap.Desktop
{
    partial class _FormThinRaster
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelPickSpecifiedValue = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonPickSpecifiedValue = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_textBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelIgnoreBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonIgnoreBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxSettings.SuspendLayout();
            this.m_panelPickSpecifiedValue.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(114, 268);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(195, 268);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(11, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(259, 75);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(89, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(89, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 48);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 22);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxSettings
            // 
            this.m_groupBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSettings.Controls.Add(this.m_panelPickSpecifiedValue);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxTolerance);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxNoValue);
            this.m_groupBoxSettings.Controls.Add(this.m_labelTolerance);
            this.m_groupBoxSettings.Controls.Add(this.m_labelIgnoreBackColor);
            this.m_groupBoxSettings.Location = new System.Drawing.Point(11, 93);
            this.m_groupBoxSettings.Name = "m_groupBoxSettings";
            this.m_groupBoxSettings.Size = new System.Drawing.Size(259, 79);
            this.m_groupBoxSettings.TabIndex = 1;
            this.m_groupBoxSettings.TabStop = false;
            this.m_groupBoxSettings.Text = "Settings";
            // 
            // m_panelPickSpecifiedValue
            // 
            this.m_panelPickSpecifiedValue.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPickSpecifiedValue.Controls.Add(this.m_buttonPickSpecifiedValue);
            this.m_panelPickSpecifiedValue.Location = new System.Drawing.Point(231, 20);
            this.m_panelPickSpecifiedValue.Name = "m_panelPickSpecifiedValue";
            this.m_panelPickSpecifiedValue.Size = new System.Drawing.Size(21, 21);
            this.m_panelPickSpecifiedValue.TabIndex = 14;
            // 
            // m_buttonPickSpecifiedValue
            // 
            this.m_buttonPickSpecifiedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonPickSpecifiedValue.Duration = 2000;
            this.m_buttonPickSpecifiedValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonPickSpecifiedValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonPickSpecifiedValue.IsShowTip = true;
            this.m_buttonPickSpecifiedValue.Location = new System.Drawing.Point(0, 0);
            this.m_buttonPickSpecifiedValue.Name = "m_buttonPickSpecifiedValue";
            this.m_buttonPickSpecifiedValue.Offset = new System.Drawing.Point(15, 15);
            this.m_buttonPickSpecifiedValue.Size = new System.Drawing.Size(21, 21);
            this.m_buttonPickSpecifiedValue.TabIndex = 9;
            this.m_buttonPickSpecifiedValue.TipText = "";
            this.m_buttonPickSpecifiedValue.UseVisualStyleBackColor = true;
            // 
            // m_textBoxTolerance
            // 
            this.m_textBoxTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTolerance.DecimalDigits = 22;
            this.m_textBoxTolerance.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxTolerance.MinValue = 0D;
            this.m_textBoxTolerance.Name = "m_textBoxTolerance";
            this.m_textBoxTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxTolerance.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxTolerance.TabIndex = 4;
            this.m_textBoxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTolerance.Value = 0D;
            // 
            // m_textBoxNoValue
            // 
            this.m_textBoxNoValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNoValue.DecimalDigits = 22;
            this.m_textBoxNoValue.DefaultText = "-9999";
            this.m_textBoxNoValue.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxNoValue.Name = "m_textBoxNoValue";
            this.m_textBoxNoValue.NeedLimitDecimalDigits = false;
            this.m_textBoxNoValue.Size = new System.Drawing.Size(136, 21);
            this.m_textBoxNoValue.TabIndex = 1;
            this.m_textBoxNoValue.Text = "-9999";
            this.m_textBoxNoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoValue.Value = -9999D;
            this.m_textBoxNoValue.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Decimal;
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTolerance.Location = new System.Drawing.Point(6, 49);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelTolerance.TabIndex = 3;
            this.m_labelTolerance.Text = "Tolerance:";
            // 
            // m_labelIgnoreBackColor
            // 
            this.m_labelIgnoreBackColor.AutoSize = true;
            this.m_labelIgnoreBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelIgnoreBackColor.Location = new System.Drawing.Point(6, 24);
            this.m_labelIgnoreBackColor.Name = "m_labelIgnoreBackColor";
            this.m_labelIgnoreBackColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelIgnoreBackColor.TabIndex = 0;
            this.m_labelIgnoreBackColor.Text = "BackOrNoValue:";
            // 
            // m_colorButtonIgnoreBackColor
            // 
            this.m_colorButtonIgnoreBackColor.AlphaEnabled = false;
            this.m_colorButtonIgnoreBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonIgnoreBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonIgnoreBackColor.Location = new System.Drawing.Point(11, 269);
            this.m_colorButtonIgnoreBackColor.Name = "m_colorButtonIgnoreBackColor";
            this.m_colorButtonIgnoreBackColor.ShowOtherColor = false;
            this.m_colorButtonIgnoreBackColor.Size = new System.Drawing.Size(95, 20);
            this.m_colorButtonIgnoreBackColor.TabIndex = 2;
            this.m_colorButtonIgnoreBackColor.UseVisualStyleBackColor = true;
            this.m_colorButtonIgnoreBackColor.Visible = false;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(11, 178);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(259, 80);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.ComboboxDatasource = null;
            this.m_textBoxResultDataset.Datasoruce = null;
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(87, 48);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(163, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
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
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(163, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // _FormThinRaster
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(282, 303);
            this.Controls.Add(this.m_colorButtonIgnoreBackColor);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSettings);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormThinRaster";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormThinRaster";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxSettings.ResumeLayout(false);
            this.m_groupBoxSettings.PerformLayout();
            this.m_panelPickSpecifiedValue.ResumeLayout(false);
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSettings;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonIgnoreBackColor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTolerance;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNoValue;
        private SuperMap.Desktop.UI.UILabel m_labelTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelIgnoreBackColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UIPanel m_panelPickSpecifiedValue;
        private SuperMap.Desktop.UI.ButtonWithTip m_buttonPickSpecifiedValue;
    }
}
