namespace SuperMap.Desktop
{
    partial class _FormStatisticNeighbour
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
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsIgnoreNoValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasoure = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStatisticsMode = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxStatisticMode = new SuperMap.Desktop.UI.ComboBoxGridStatisticsMode();
            this.m_textBoxParm3 = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelParm3 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxParm2 = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelParm2 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxParm1 = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelParm1 = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxUnitType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelUnitType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxShapeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelShapeType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(381, 200);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(462, 200);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultSetting.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelResultDatasoure);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(12, 117);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(261, 75);
            this.m_groupBoxResultSetting.TabIndex = 1;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_checkBoxIsIgnoreNoValue
            // 
            this.m_checkBoxIsIgnoreNoValue.AutoSize = true;
            this.m_checkBoxIsIgnoreNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsIgnoreNoValue.Location = new System.Drawing.Point(9, 74);
            this.m_checkBoxIsIgnoreNoValue.Name = "m_checkBoxIsIgnoreNoValue";
            this.m_checkBoxIsIgnoreNoValue.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxIsIgnoreNoValue.TabIndex = 4;
            this.m_checkBoxIsIgnoreNoValue.Text = "IsIgnoreNoValue";
            this.m_checkBoxIsIgnoreNoValue.UseVisualStyleBackColor = true;
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(100, 48);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(7, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasoure
            // 
            this.m_labelResultDatasoure.AutoSize = true;
            this.m_labelResultDatasoure.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasoure.Location = new System.Drawing.Point(7, 23);
            this.m_labelResultDatasoure.Name = "m_labelResultDatasoure";
            this.m_labelResultDatasoure.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasoure.TabIndex = 0;
            this.m_labelResultDatasoure.Text = "Datasource:";
            // 
            // m_labelStatisticsMode
            // 
            this.m_labelStatisticsMode.AutoSize = true;
            this.m_labelStatisticsMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStatisticsMode.Location = new System.Drawing.Point(6, 23);
            this.m_labelStatisticsMode.Name = "m_labelStatisticsMode";
            this.m_labelStatisticsMode.Size = new System.Drawing.Size(95, 12);
            this.m_labelStatisticsMode.TabIndex = 0;
            this.m_labelStatisticsMode.Text = "StatisticsType:";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_checkBoxIsIgnoreNoValue);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(261, 99);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(100, 44);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(7, 47);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(100, 18);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(7, 21);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxStatisticMode);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelStatisticsMode);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxParm3);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelParm3);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxParm2);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxUnitType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelUnitType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelParm2);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxParm1);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelParm1);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxShapeType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelShapeType);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(279, 12);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(261, 180);
            this.m_groupBoxParamSetting.TabIndex = 2;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_comboBoxStatisticMode
            // 
            this.m_comboBoxStatisticMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStatisticMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStatisticMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStatisticMode.FormattingEnabled = true;
            this.m_comboBoxStatisticMode.Location = new System.Drawing.Point(100, 20);
            this.m_comboBoxStatisticMode.Name = "m_comboBoxStatisticMode";
            this.m_comboBoxStatisticMode.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxStatisticMode.TabIndex = 1;
            // 
            // m_textBoxParm3
            // 
            this.m_textBoxParm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxParm3.DecimalDigits = 22;
            this.m_textBoxParm3.Location = new System.Drawing.Point(100, 152);
            this.m_textBoxParm3.MaxValue = 360D;
            this.m_textBoxParm3.MinValue = 0D;
            this.m_textBoxParm3.Name = "m_textBoxParm3";
            this.m_textBoxParm3.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxParm3.TabIndex = 11;
            this.m_textBoxParm3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParm3.Value = 0D;
            this.m_textBoxParm3.TextChanged += new System.EventHandler(this.m_textBoxParm3_TextChanged);
            // 
            // m_labelParm3
            // 
            this.m_labelParm3.AutoSize = true;
            this.m_labelParm3.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParm3.Location = new System.Drawing.Point(6, 155);
            this.m_labelParm3.Name = "m_labelParm3";
            this.m_labelParm3.Size = new System.Drawing.Size(41, 12);
            this.m_labelParm3.TabIndex = 10;
            this.m_labelParm3.Text = "parm3:";
            // 
            // m_textBoxParm2
            // 
            this.m_textBoxParm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxParm2.DecimalDigits = 22;
            this.m_textBoxParm2.Location = new System.Drawing.Point(100, 125);
            this.m_textBoxParm2.MinValue = 0D;
            this.m_textBoxParm2.Name = "m_textBoxParm2";
            this.m_textBoxParm2.RangeType = RangeType.Minimum;
            this.m_textBoxParm2.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxParm2.TabIndex = 9;
            this.m_textBoxParm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParm2.Value = 0D;
            this.m_textBoxParm2.TextChanged += new System.EventHandler(this.m_textBoxParm2_TextChanged);
            // 
            // m_labelParm2
            // 
            this.m_labelParm2.AutoSize = true;
            this.m_labelParm2.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParm2.Location = new System.Drawing.Point(6, 128);
            this.m_labelParm2.Name = "m_labelParm2";
            this.m_labelParm2.Size = new System.Drawing.Size(41, 12);
            this.m_labelParm2.TabIndex = 8;
            this.m_labelParm2.Text = "parm2:";
            // 
            // m_textBoxParm1
            // 
            this.m_textBoxParm1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxParm1.DecimalDigits = 22;
            this.m_textBoxParm1.Location = new System.Drawing.Point(100, 98);
            this.m_textBoxParm1.MinValue = 0D;
            this.m_textBoxParm1.Name = "m_textBoxParm1";
            this.m_textBoxParm1.RangeType = RangeType.Minimum;
            this.m_textBoxParm1.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxParm1.TabIndex = 7;
            this.m_textBoxParm1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxParm1.Value = 0D;
            this.m_textBoxParm1.TextChanged += new System.EventHandler(this.m_textBoxParm1_TextChanged);
            // 
            // m_labelParm1
            // 
            this.m_labelParm1.AutoSize = true;
            this.m_labelParm1.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParm1.Location = new System.Drawing.Point(6, 101);
            this.m_labelParm1.Name = "m_labelParm1";
            this.m_labelParm1.Size = new System.Drawing.Size(41, 12);
            this.m_labelParm1.TabIndex = 6;
            this.m_labelParm1.Text = "parm1:";
            // 
            // m_comboBoxUnitType
            // 
            this.m_comboBoxUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxUnitType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUnitType.FormattingEnabled = true;
            this.m_comboBoxUnitType.Location = new System.Drawing.Point(100, 46);
            this.m_comboBoxUnitType.Name = "m_comboBoxUnitType";
            this.m_comboBoxUnitType.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxUnitType.TabIndex = 3;
            this.m_comboBoxUnitType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUnitType_SelectedIndexChanged);
            // 
            // m_labelUnitType
            // 
            this.m_labelUnitType.AutoSize = true;
            this.m_labelUnitType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnitType.Location = new System.Drawing.Point(6, 49);
            this.m_labelUnitType.Name = "m_labelUnitType";
            this.m_labelUnitType.Size = new System.Drawing.Size(59, 12);
            this.m_labelUnitType.TabIndex = 2;
            this.m_labelUnitType.Text = "UnitType:";
            // 
            // m_comboBoxShapeType
            // 
            this.m_comboBoxShapeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxShapeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxShapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxShapeType.FormattingEnabled = true;
            this.m_comboBoxShapeType.Location = new System.Drawing.Point(100, 72);
            this.m_comboBoxShapeType.Name = "m_comboBoxShapeType";
            this.m_comboBoxShapeType.Size = new System.Drawing.Size(155, 20);
            this.m_comboBoxShapeType.TabIndex = 5;
            this.m_comboBoxShapeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxShapeType_SelectedIndexChanged);
            // 
            // m_labelShapeType
            // 
            this.m_labelShapeType.AutoSize = true;
            this.m_labelShapeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShapeType.Location = new System.Drawing.Point(6, 75);
            this.m_labelShapeType.Name = "m_labelShapeType";
            this.m_labelShapeType.Size = new System.Drawing.Size(65, 12);
            this.m_labelShapeType.TabIndex = 4;
            this.m_labelShapeType.Text = "ShapeType:";
            // 
            // _FormStatisticNeighbour
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(549, 235);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormStatisticNeighbour";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StaticsNeighbour";
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsIgnoreNoValue;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasoure;
        private SuperMap.Desktop.UI.UILabel m_labelStatisticsMode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParm3;
        private SuperMap.Desktop.UI.UILabel m_labelParm3;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParm2;
        private SuperMap.Desktop.UI.UILabel m_labelParm2;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParm1;
        private SuperMap.Desktop.UI.UILabel m_labelParm1;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUnitType;
        private SuperMap.Desktop.UI.UILabel m_labelUnitType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxShapeType;
        private SuperMap.Desktop.UI.UILabel m_labelShapeType;
        private SuperMap.Desktop.UI.ComboBoxGridStatisticsMode m_comboBoxStatisticMode;
    }
}
