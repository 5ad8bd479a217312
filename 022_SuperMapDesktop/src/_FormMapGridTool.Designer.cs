namespace SuperMap.Desktop
{
    partial class _FormMapGridTool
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
            this.m_radioButtonLonAndLatGrid = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonKiloMeterGrid = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonSettingStyle = new SuperMap.Desktop.UI.ButtonTextStyle();
            this.m_checkBoxAddLabel = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMaxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRowNum = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRowNum = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxColumnNum = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelColummNum = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinX = new SuperMap.Desktop.UI.UILabel();
            this.m_textboxDMSHeight = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSWidth = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSMaxY = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSMaxX = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSMinY = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxDMSMinX = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textBoxMinX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMaxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowMajorDivision = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSmoothness = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSmoothness = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasetType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDatasetType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSeprtor = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelGridType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxXDirection = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxYDirection = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.m_groupBoxXDirection.SuspendLayout();
            this.m_groupBoxYDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_radioButtonLonAndLatGrid
            // 
            this.m_radioButtonLonAndLatGrid.AutoSize = true;
            this.m_radioButtonLonAndLatGrid.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLonAndLatGrid.Location = new System.Drawing.Point(111, 13);
            this.m_radioButtonLonAndLatGrid.Name = "m_radioButtonLonAndLatGrid";
            this.m_radioButtonLonAndLatGrid.Size = new System.Drawing.Size(101, 16);
            this.m_radioButtonLonAndLatGrid.TabIndex = 1;
            this.m_radioButtonLonAndLatGrid.TabStop = true;
            this.m_radioButtonLonAndLatGrid.Text = "LonAndLatGrid";
            this.m_radioButtonLonAndLatGrid.UseVisualStyleBackColor = false;
            this.m_radioButtonLonAndLatGrid.CheckedChanged += new System.EventHandler(this.m_radioButtonKiloMeterGrid_CheckedChanged);
            // 
            // m_radioButtonKiloMeterGrid
            // 
            this.m_radioButtonKiloMeterGrid.AutoSize = true;
            this.m_radioButtonKiloMeterGrid.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonKiloMeterGrid.Location = new System.Drawing.Point(292, 13);
            this.m_radioButtonKiloMeterGrid.Name = "m_radioButtonKiloMeterGrid";
            this.m_radioButtonKiloMeterGrid.Size = new System.Drawing.Size(101, 16);
            this.m_radioButtonKiloMeterGrid.TabIndex = 2;
            this.m_radioButtonKiloMeterGrid.TabStop = true;
            this.m_radioButtonKiloMeterGrid.Text = "KilometerGrid";
            this.m_radioButtonKiloMeterGrid.UseVisualStyleBackColor = false;
            this.m_radioButtonKiloMeterGrid.CheckedChanged += new System.EventHandler(this.m_radioButtonKiloMeterGrid_CheckedChanged);
            // 
            // m_buttonSettingStyle
            // 
            this.m_buttonSettingStyle.Font = new System.Drawing.Font("宋体", 9F);
            this.m_buttonSettingStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_buttonSettingStyle.Location = new System.Drawing.Point(99, 76);
            this.m_buttonSettingStyle.Name = "m_buttonSettingStyle";
            this.m_buttonSettingStyle.Size = new System.Drawing.Size(157, 23);
            this.m_buttonSettingStyle.TabIndex = 5;
            this.m_buttonSettingStyle.Text = "AaBb";
            this.m_buttonSettingStyle.UseVisualStyleBackColor = true;
            this.m_buttonSettingStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonTextStyleChangedEventHandler(this.m_buttonSettingStyle_StyleChanged);
            // 
            // m_checkBoxAddLabel
            // 
            this.m_checkBoxAddLabel.AutoSize = true;
            this.m_checkBoxAddLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddLabel.Location = new System.Drawing.Point(15, 80);
            this.m_checkBoxAddLabel.Name = "m_checkBoxAddLabel";
            this.m_checkBoxAddLabel.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxAddLabel.TabIndex = 4;
            this.m_checkBoxAddLabel.Text = "AddLabel";
            this.m_checkBoxAddLabel.UseVisualStyleBackColor = true;
            this.m_checkBoxAddLabel.CheckedChanged += new System.EventHandler(this.m_checkBoxAddLabel_CheckedChanged);
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.DecimalDigits = 22;
            this.m_textBoxHeight.Location = new System.Drawing.Point(99, 72);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxHeight.TabIndex = 8;
            this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeight.Value = 0D;
            this.m_textBoxHeight.TextChanged += new System.EventHandler(this.m_textBoxHeightAndWidth_ValueChanged);
            // 
            // m_textBoxMaxY
            // 
            this.m_textBoxMaxY.DecimalDigits = 22;
            this.m_textBoxMaxY.Location = new System.Drawing.Point(99, 45);
            this.m_textBoxMaxY.Name = "m_textBoxMaxY";
            this.m_textBoxMaxY.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxMaxY.TabIndex = 5;
            this.m_textBoxMaxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxY.Value = 0D;
            this.m_textBoxMaxY.TextChanged += new System.EventHandler(this.m_textBoxBounds_ValueChanged);
            // 
            // m_textBoxMinY
            // 
            this.m_textBoxMinY.DecimalDigits = 22;
            this.m_textBoxMinY.Location = new System.Drawing.Point(99, 18);
            this.m_textBoxMinY.Name = "m_textBoxMinY";
            this.m_textBoxMinY.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxMinY.TabIndex = 2;
            this.m_textBoxMinY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinY.Value = 0D;
            this.m_textBoxMinY.TextChanged += new System.EventHandler(this.m_textBoxBounds_ValueChanged);
            // 
            // m_textBoxRowNum
            // 
            this.m_textBoxRowNum.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRowNum.DecimalDigits = 22;
            this.m_textBoxRowNum.Location = new System.Drawing.Point(99, 99);
            this.m_textBoxRowNum.Name = "m_textBoxRowNum";
            this.m_textBoxRowNum.ReadOnly = true;
            this.m_textBoxRowNum.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxRowNum.TabIndex = 10;
            this.m_textBoxRowNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRowNum.Value = 0D;
            // 
            // m_labelRowNum
            // 
            this.m_labelRowNum.AutoSize = true;
            this.m_labelRowNum.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRowNum.Location = new System.Drawing.Point(13, 102);
            this.m_labelRowNum.Name = "m_labelRowNum";
            this.m_labelRowNum.Size = new System.Drawing.Size(47, 12);
            this.m_labelRowNum.TabIndex = 9;
            this.m_labelRowNum.Text = "RowNum:";
            // 
            // m_textBoxColumnNum
            // 
            this.m_textBoxColumnNum.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxColumnNum.DecimalDigits = 22;
            this.m_textBoxColumnNum.Location = new System.Drawing.Point(99, 99);
            this.m_textBoxColumnNum.Name = "m_textBoxColumnNum";
            this.m_textBoxColumnNum.ReadOnly = true;
            this.m_textBoxColumnNum.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxColumnNum.TabIndex = 10;
            this.m_textBoxColumnNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxColumnNum.Value = 0D;
            // 
            // m_labelColummNum
            // 
            this.m_labelColummNum.AutoSize = true;
            this.m_labelColummNum.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColummNum.Location = new System.Drawing.Point(13, 102);
            this.m_labelColummNum.Name = "m_labelColummNum";
            this.m_labelColummNum.Size = new System.Drawing.Size(65, 12);
            this.m_labelColummNum.TabIndex = 9;
            this.m_labelColummNum.Text = "ColumnNum:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(13, 75);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(71, 12);
            this.m_labelHeight.TabIndex = 6;
            this.m_labelHeight.Text = "CellHeight:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(13, 75);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelWidth.TabIndex = 6;
            this.m_labelWidth.Text = "CellWidth:";
            // 
            // m_labelMaxY
            // 
            this.m_labelMaxY.AutoSize = true;
            this.m_labelMaxY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxY.Location = new System.Drawing.Point(13, 48);
            this.m_labelMaxY.Name = "m_labelMaxY";
            this.m_labelMaxY.Size = new System.Drawing.Size(35, 12);
            this.m_labelMaxY.TabIndex = 3;
            this.m_labelMaxY.Text = "MaxY:";
            // 
            // m_labelMaxX
            // 
            this.m_labelMaxX.AutoSize = true;
            this.m_labelMaxX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxX.Location = new System.Drawing.Point(13, 48);
            this.m_labelMaxX.Name = "m_labelMaxX";
            this.m_labelMaxX.Size = new System.Drawing.Size(35, 12);
            this.m_labelMaxX.TabIndex = 3;
            this.m_labelMaxX.Text = "MaxX:";
            // 
            // m_labelMinY
            // 
            this.m_labelMinY.AutoSize = true;
            this.m_labelMinY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinY.Location = new System.Drawing.Point(13, 21);
            this.m_labelMinY.Name = "m_labelMinY";
            this.m_labelMinY.Size = new System.Drawing.Size(35, 12);
            this.m_labelMinY.TabIndex = 0;
            this.m_labelMinY.Text = "MinY:";
            // 
            // m_labelMinX
            // 
            this.m_labelMinX.AutoSize = true;
            this.m_labelMinX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinX.Location = new System.Drawing.Point(13, 21);
            this.m_labelMinX.Name = "m_labelMinX";
            this.m_labelMinX.Size = new System.Drawing.Size(35, 12);
            this.m_labelMinX.TabIndex = 0;
            this.m_labelMinX.Text = "MinX:";
            // 
            // m_textboxDMSHeight
            // 
            this.m_textboxDMSHeight.DoubleValue = 1D;
            this.m_textboxDMSHeight.IsAutoValideDirtyValue = true;
            this.m_textboxDMSHeight.Location = new System.Drawing.Point(99, 72);
            this.m_textboxDMSHeight.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSHeight.Name = "m_textboxDMSHeight";
            this.m_textboxDMSHeight.ReadOnly = false;
            this.m_textboxDMSHeight.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSHeight.TabIndex = 7;
            this.m_textboxDMSHeight.Visible = false;
            this.m_textboxDMSHeight.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSWidthAndHeight_DoubleValueChanged);
            // 
            // m_textboxDMSWidth
            // 
            this.m_textboxDMSWidth.DoubleValue = 1D;
            this.m_textboxDMSWidth.IsAutoValideDirtyValue = true;
            this.m_textboxDMSWidth.Location = new System.Drawing.Point(99, 72);
            this.m_textboxDMSWidth.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSWidth.Name = "m_textboxDMSWidth";
            this.m_textboxDMSWidth.ReadOnly = false;
            this.m_textboxDMSWidth.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSWidth.TabIndex = 7;
            this.m_textboxDMSWidth.Visible = false;
            this.m_textboxDMSWidth.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSWidthAndHeight_DoubleValueChanged);
            // 
            // m_textboxDMSMaxY
            // 
            this.m_textboxDMSMaxY.DoubleValue = 1D;
            this.m_textboxDMSMaxY.IsAutoValideDirtyValue = true;
            this.m_textboxDMSMaxY.Location = new System.Drawing.Point(99, 45);
            this.m_textboxDMSMaxY.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSMaxY.Name = "m_textboxDMSMaxY";
            this.m_textboxDMSMaxY.ReadOnly = false;
            this.m_textboxDMSMaxY.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSMaxY.TabIndex = 4;
            this.m_textboxDMSMaxY.Visible = false;
            this.m_textboxDMSMaxY.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSBounds_DoubleValueChanged);
            // 
            // m_textboxDMSMaxX
            // 
            this.m_textboxDMSMaxX.DoubleValue = 1D;
            this.m_textboxDMSMaxX.IsAutoValideDirtyValue = true;
            this.m_textboxDMSMaxX.Location = new System.Drawing.Point(99, 45);
            this.m_textboxDMSMaxX.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSMaxX.Name = "m_textboxDMSMaxX";
            this.m_textboxDMSMaxX.ReadOnly = false;
            this.m_textboxDMSMaxX.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSMaxX.TabIndex = 4;
            this.m_textboxDMSMaxX.Visible = false;
            this.m_textboxDMSMaxX.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSBounds_DoubleValueChanged);
            // 
            // m_textboxDMSMinY
            // 
            this.m_textboxDMSMinY.DoubleValue = 1D;
            this.m_textboxDMSMinY.IsAutoValideDirtyValue = true;
            this.m_textboxDMSMinY.Location = new System.Drawing.Point(99, 18);
            this.m_textboxDMSMinY.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSMinY.Name = "m_textboxDMSMinY";
            this.m_textboxDMSMinY.ReadOnly = false;
            this.m_textboxDMSMinY.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSMinY.TabIndex = 1;
            this.m_textboxDMSMinY.Visible = false;
            this.m_textboxDMSMinY.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSBounds_DoubleValueChanged);
            // 
            // m_textboxDMSMinX
            // 
            this.m_textboxDMSMinX.DoubleValue = 1D;
            this.m_textboxDMSMinX.IsAutoValideDirtyValue = true;
            this.m_textboxDMSMinX.Location = new System.Drawing.Point(99, 18);
            this.m_textboxDMSMinX.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textboxDMSMinX.Name = "m_textboxDMSMinX";
            this.m_textboxDMSMinX.ReadOnly = false;
            this.m_textboxDMSMinX.Size = new System.Drawing.Size(157, 21);
            this.m_textboxDMSMinX.TabIndex = 1;
            this.m_textboxDMSMinX.Visible = false;
            this.m_textboxDMSMinX.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textboxDMSBounds_DoubleValueChanged);
            // 
            // m_textBoxMinX
            // 
            this.m_textBoxMinX.DecimalDigits = 22;
            this.m_textBoxMinX.Location = new System.Drawing.Point(99, 18);
            this.m_textBoxMinX.Name = "m_textBoxMinX";
            this.m_textBoxMinX.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxMinX.TabIndex = 2;
            this.m_textBoxMinX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinX.Value = 0D;
            this.m_textBoxMinX.TextChanged += new System.EventHandler(this.m_textBoxBounds_ValueChanged);
            // 
            // m_textBoxMaxX
            // 
            this.m_textBoxMaxX.DecimalDigits = 22;
            this.m_textBoxMaxX.Location = new System.Drawing.Point(99, 45);
            this.m_textBoxMaxX.Name = "m_textBoxMaxX";
            this.m_textBoxMaxX.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxMaxX.TabIndex = 5;
            this.m_textBoxMaxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxX.Value = 0D;
            this.m_textBoxMaxX.TextChanged += new System.EventHandler(this.m_textBoxBounds_ValueChanged);
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.DecimalDigits = 22;
            this.m_textBoxWidth.Location = new System.Drawing.Point(99, 72);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxWidth.TabIndex = 8;
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxWidth.Value = 0D;
            this.m_textBoxWidth.TextChanged += new System.EventHandler(this.m_textBoxHeightAndWidth_ValueChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(399, 315);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(480, 315);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_buttonSettingStyle);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxShowMajorDivision);
            this.m_groupBoxParamSetting.Controls.Add(this.m_checkBoxAddLabel);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxSmoothness);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelSmoothness);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxDatasetType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelDatasetType);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(12, 178);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(266, 130);
            this.m_groupBoxParamSetting.TabIndex = 6;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_checkBoxShowMajorDivision
            // 
            this.m_checkBoxShowMajorDivision.AutoSize = true;
            this.m_checkBoxShowMajorDivision.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowMajorDivision.Location = new System.Drawing.Point(15, 105);
            this.m_checkBoxShowMajorDivision.Name = "m_checkBoxShowMajorDivision";
            this.m_checkBoxShowMajorDivision.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxShowMajorDivision.TabIndex = 6;
            this.m_checkBoxShowMajorDivision.Text = "ShowMajorDivision";
            this.m_checkBoxShowMajorDivision.UseVisualStyleBackColor = true;
            this.m_checkBoxShowMajorDivision.CheckedChanged += new System.EventHandler(this.m_checkBoxShowMajorDivision_CheckedChanged);
            // 
            // m_textBoxSmoothness
            // 
            this.m_textBoxSmoothness.DecimalDigits = 22;
            this.m_textBoxSmoothness.Location = new System.Drawing.Point(99, 49);
            this.m_textBoxSmoothness.Name = "m_textBoxSmoothness";
            this.m_textBoxSmoothness.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxSmoothness.TabIndex = 3;
            this.m_textBoxSmoothness.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSmoothness.Value = 0D;
            this.m_textBoxSmoothness.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNodesForCellX_ValueChanged);
            // 
            // m_labelSmoothness
            // 
            this.m_labelSmoothness.AutoSize = true;
            this.m_labelSmoothness.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothness.Location = new System.Drawing.Point(13, 52);
            this.m_labelSmoothness.Name = "m_labelSmoothness";
            this.m_labelSmoothness.Size = new System.Drawing.Size(71, 12);
            this.m_labelSmoothness.TabIndex = 2;
            this.m_labelSmoothness.Text = "Smoothness:";
            // 
            // m_comboBoxDatasetType
            // 
            this.m_comboBoxDatasetType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetType.FormattingEnabled = true;
            this.m_comboBoxDatasetType.Location = new System.Drawing.Point(99, 23);
            this.m_comboBoxDatasetType.Name = "m_comboBoxDatasetType";
            this.m_comboBoxDatasetType.Size = new System.Drawing.Size(157, 20);
            this.m_comboBoxDatasetType.TabIndex = 1;
            this.m_comboBoxDatasetType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasetType_SelectedIndexChanged);
            // 
            // m_labelDatasetType
            // 
            this.m_labelDatasetType.AutoSize = true;
            this.m_labelDatasetType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetType.Location = new System.Drawing.Point(13, 26);
            this.m_labelDatasetType.Name = "m_labelDatasetType";
            this.m_labelDatasetType.Size = new System.Drawing.Size(77, 12);
            this.m_labelDatasetType.TabIndex = 0;
            this.m_labelDatasetType.Text = "DatasetType:";
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxDatasetName);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelDataset);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(284, 178);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(265, 130);
            this.m_groupBoxResultSetting.TabIndex = 7;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(99, 22);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(157, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.ComboboxDatasource = null;
            this.m_textBoxDatasetName.Datasoruce = null;
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(99, 48);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxDatasetName.TabIndex = 3;
            this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.m_textBoxDatasetName_TextChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_groupBoxSeprtor
            // 
            this.m_groupBoxSeprtor.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSeprtor.Location = new System.Drawing.Point(13, 35);
            this.m_groupBoxSeprtor.Name = "m_groupBoxSeprtor";
            this.m_groupBoxSeprtor.Size = new System.Drawing.Size(581, 1);
            this.m_groupBoxSeprtor.TabIndex = 3;
            this.m_groupBoxSeprtor.TabStop = false;
            this.m_groupBoxSeprtor.Text = "groupBox2";
            // 
            // m_labelGridType
            // 
            this.m_labelGridType.AutoSize = true;
            this.m_labelGridType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridType.Location = new System.Drawing.Point(25, 13);
            this.m_labelGridType.Name = "m_labelGridType";
            this.m_labelGridType.Size = new System.Drawing.Size(59, 12);
            this.m_labelGridType.TabIndex = 0;
            this.m_labelGridType.Text = "GridType:";
            // 
            // m_groupBoxXDirection
            // 
            this.m_groupBoxXDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxXDirection.Controls.Add(this.m_textBoxColumnNum);
            this.m_groupBoxXDirection.Controls.Add(this.m_labelColummNum);
            this.m_groupBoxXDirection.Controls.Add(this.m_labelMinX);
            this.m_groupBoxXDirection.Controls.Add(this.m_labelMaxX);
            this.m_groupBoxXDirection.Controls.Add(this.m_labelWidth);
            this.m_groupBoxXDirection.Controls.Add(this.m_textboxDMSWidth);
            this.m_groupBoxXDirection.Controls.Add(this.m_textboxDMSMinX);
            this.m_groupBoxXDirection.Controls.Add(this.m_textboxDMSMaxX);
            this.m_groupBoxXDirection.Controls.Add(this.m_textBoxMinX);
            this.m_groupBoxXDirection.Controls.Add(this.m_textBoxWidth);
            this.m_groupBoxXDirection.Controls.Add(this.m_textBoxMaxX);
            this.m_groupBoxXDirection.Location = new System.Drawing.Point(12, 43);
            this.m_groupBoxXDirection.Name = "m_groupBoxXDirection";
            this.m_groupBoxXDirection.Size = new System.Drawing.Size(266, 129);
            this.m_groupBoxXDirection.TabIndex = 4;
            this.m_groupBoxXDirection.TabStop = false;
            this.m_groupBoxXDirection.Text = "XDirection";
            // 
            // m_groupBoxYDirection
            // 
            this.m_groupBoxYDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxYDirection.Controls.Add(this.m_textBoxRowNum);
            this.m_groupBoxYDirection.Controls.Add(this.m_labelRowNum);
            this.m_groupBoxYDirection.Controls.Add(this.m_labelHeight);
            this.m_groupBoxYDirection.Controls.Add(this.m_labelMinY);
            this.m_groupBoxYDirection.Controls.Add(this.m_labelMaxY);
            this.m_groupBoxYDirection.Controls.Add(this.m_textboxDMSMaxY);
            this.m_groupBoxYDirection.Controls.Add(this.m_textboxDMSMinY);
            this.m_groupBoxYDirection.Controls.Add(this.m_textboxDMSHeight);
            this.m_groupBoxYDirection.Controls.Add(this.m_textBoxHeight);
            this.m_groupBoxYDirection.Controls.Add(this.m_textBoxMaxY);
            this.m_groupBoxYDirection.Controls.Add(this.m_textBoxMinY);
            this.m_groupBoxYDirection.Location = new System.Drawing.Point(284, 44);
            this.m_groupBoxYDirection.Name = "m_groupBoxYDirection";
            this.m_groupBoxYDirection.Size = new System.Drawing.Size(265, 129);
            this.m_groupBoxYDirection.TabIndex = 5;
            this.m_groupBoxYDirection.TabStop = false;
            this.m_groupBoxYDirection.Text = "YDirection";
            // 
            // _FormMapGridTool
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(566, 343);
            this.Controls.Add(this.m_groupBoxYDirection);
            this.Controls.Add(this.m_groupBoxXDirection);
            this.Controls.Add(this.m_labelGridType);
            this.Controls.Add(this.m_radioButtonLonAndLatGrid);
            this.Controls.Add(this.m_radioButtonKiloMeterGrid);
            this.Controls.Add(this.m_groupBoxSeprtor);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapStandardMarginTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapStandardMarginTool";
            this.Load += new System.EventHandler(this.MapStandardMarginTool_Load);
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.m_groupBoxXDirection.ResumeLayout(false);
            this.m_groupBoxXDirection.PerformLayout();
            this.m_groupBoxYDirection.ResumeLayout(false);
            this.m_groupBoxYDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLonAndLatGrid;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonKiloMeterGrid;
        private SuperMap.Desktop.UI.ButtonTextStyle m_buttonSettingStyle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAddLabel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinY;
        private SuperMap.Desktop.UI.UILabel m_labelMinY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinX;
        private SuperMap.Desktop.UI.UILabel m_labelMinX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxY;
        private SuperMap.Desktop.UI.UILabel m_labelMaxY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxX;
        private SuperMap.Desktop.UI.UILabel m_labelMaxX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRowNum;
        private SuperMap.Desktop.UI.UILabel m_labelRowNum;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxColumnNum;
        private SuperMap.Desktop.UI.UILabel m_labelColummNum;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSmoothness;
        private SuperMap.Desktop.UI.UILabel m_labelSmoothness;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDatasetType;
        private SuperMap.Desktop.UI.UILabel m_labelDatasetType;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSMinX;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSHeight;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSWidth;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSMaxY;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSMaxX;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxDMSMinY;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowMajorDivision;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSeprtor;
        private SuperMap.Desktop.UI.UILabel m_labelGridType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxXDirection;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxYDirection;
    }
}
