namespace SuperMap.Desktop
{
	partial class _FormSurfaceExtractDatasetPoint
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
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxFieldName = new SuperMap.Desktop.UI.UITextBox();
			this.m_comboBoxSrcField = new SuperMap.Desktop.UI.ComboBoxField();
			this.m_labelSrcField = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxLineCount = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelLineCount = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_labelTarDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxTarDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelTarDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelSmoothness = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
			this.m_labelResampleTolerance = new SuperMap.Desktop.UI.UILabel();
			this.m_labelInterval = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDatumValue = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxInterpolateType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelResolution = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
			this.m_textBoxSmoothness = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxResampleTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxDatumValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxResolution = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelInterpolateType = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSourceData.SuspendLayout();
			this.m_groupBoxResultData.SuspendLayout();
			this.m_groupBoxParamSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_textBoxFieldName);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcField);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcField);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDatasource);
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(13, 13);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(246, 99);
			this.m_groupBoxSourceData.TabIndex = 0;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_textBoxFieldName
			// 
			this.m_textBoxFieldName.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxFieldName.Location = new System.Drawing.Point(93, 70);
			this.m_textBoxFieldName.Name = "m_textBoxFieldName";
			this.m_textBoxFieldName.ReadOnly = true;
			this.m_textBoxFieldName.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxFieldName.TabIndex = 6;
			// 
			// m_comboBoxSrcField
			// 
			this.m_comboBoxSrcField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSrcField.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxSrcField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcField.FormattingEnabled = true;
			this.m_comboBoxSrcField.Location = new System.Drawing.Point(93, 70);
			this.m_comboBoxSrcField.Name = "m_comboBoxSrcField";
			this.m_comboBoxSrcField.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxSrcField.TabIndex = 5;
			this.m_comboBoxSrcField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcField_SelectedIndexChanged);
			// 
			// m_labelSrcField
			// 
			this.m_labelSrcField.AutoSize = true;
			this.m_labelSrcField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSrcField.Location = new System.Drawing.Point(10, 76);
			this.m_labelSrcField.Name = "m_labelSrcField";
			this.m_labelSrcField.Size = new System.Drawing.Size(41, 12);
			this.m_labelSrcField.TabIndex = 4;
			this.m_labelSrcField.Text = "Field:";
			// 
			// m_labelSrcDataset
			// 
			this.m_labelSrcDataset.AutoSize = true;
			this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSrcDataset.Location = new System.Drawing.Point(10, 49);
			this.m_labelSrcDataset.Name = "m_labelSrcDataset";
			this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelSrcDataset.TabIndex = 3;
			this.m_labelSrcDataset.Text = "Dataset:";
			// 
			// m_comboBoxSrcDataset
			// 
			this.m_comboBoxSrcDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDataset.FormattingEnabled = true;
			this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(93, 44);
			this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
			this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxSrcDataset.TabIndex = 2;
			this.m_comboBoxSrcDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDataset_SelectedIndexChanged);
			// 
			// m_comboBoxSrcDatasource
			// 
			this.m_comboBoxSrcDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDatasource.FormattingEnabled = true;
			this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(93, 18);
			this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
			this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxSrcDatasource.TabIndex = 1;
			this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
			// 
			// m_labelSrcDatasource
			// 
			this.m_labelSrcDatasource.AutoSize = true;
			this.m_labelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSrcDatasource.Location = new System.Drawing.Point(10, 21);
			this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
			this.m_labelSrcDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelSrcDatasource.TabIndex = 0;
			this.m_labelSrcDatasource.Text = "Datasource:";
			// 
			// m_groupBoxResultData
			// 
			this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxLineCount);
			this.m_groupBoxResultData.Controls.Add(this.m_labelLineCount);
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxMinValue);
			this.m_groupBoxResultData.Controls.Add(this.m_labelMinValue);
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxMaxValue);
			this.m_groupBoxResultData.Controls.Add(this.m_labelMaxValue);
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxDatasetName);
			this.m_groupBoxResultData.Controls.Add(this.m_labelTarDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_comboBoxTarDatasource);
			this.m_groupBoxResultData.Controls.Add(this.m_labelTarDatasource);
			this.m_groupBoxResultData.Location = new System.Drawing.Point(13, 118);
			this.m_groupBoxResultData.Name = "m_groupBoxResultData";
			this.m_groupBoxResultData.Size = new System.Drawing.Size(246, 156);
			this.m_groupBoxResultData.TabIndex = 1;
			this.m_groupBoxResultData.TabStop = false;
			this.m_groupBoxResultData.Text = "ResultData";
			// 
			// m_textBoxLineCount
			// 
			this.m_textBoxLineCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxLineCount.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxLineCount.DecimalDigits = 22;
			this.m_textBoxLineCount.Location = new System.Drawing.Point(93, 127);
			this.m_textBoxLineCount.Name = "m_textBoxLineCount";
			this.m_textBoxLineCount.ReadOnly = true;
			this.m_textBoxLineCount.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxLineCount.TabIndex = 9;
			this.m_textBoxLineCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxLineCount.Value = 0D;
			// 
			// m_labelLineCount
			// 
			this.m_labelLineCount.AutoSize = true;
			this.m_labelLineCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelLineCount.Location = new System.Drawing.Point(10, 130);
			this.m_labelLineCount.Name = "m_labelLineCount";
			this.m_labelLineCount.Size = new System.Drawing.Size(65, 12);
			this.m_labelLineCount.TabIndex = 8;
			this.m_labelLineCount.Text = "LineCount:";
			// 
			// m_textBoxMinValue
			// 
			this.m_textBoxMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxMinValue.DecimalDigits = 22;
			this.m_textBoxMinValue.Location = new System.Drawing.Point(93, 100);
			this.m_textBoxMinValue.Name = "m_textBoxMinValue";
			this.m_textBoxMinValue.ReadOnly = true;
			this.m_textBoxMinValue.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxMinValue.TabIndex = 7;
			this.m_textBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMinValue.Value = 0D;
			// 
			// m_labelMinValue
			// 
			this.m_labelMinValue.AutoSize = true;
			this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMinValue.Location = new System.Drawing.Point(10, 103);
			this.m_labelMinValue.Name = "m_labelMinValue";
			this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMinValue.TabIndex = 6;
			this.m_labelMinValue.Text = "MinValue:";
			// 
			// m_textBoxMaxValue
			// 
			this.m_textBoxMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxMaxValue.DecimalDigits = 22;
			this.m_textBoxMaxValue.Location = new System.Drawing.Point(93, 73);
			this.m_textBoxMaxValue.Name = "m_textBoxMaxValue";
			this.m_textBoxMaxValue.ReadOnly = true;
			this.m_textBoxMaxValue.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxMaxValue.TabIndex = 5;
			this.m_textBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMaxValue.Value = 0D;
			// 
			// m_labelMaxValue
			// 
			this.m_labelMaxValue.AutoSize = true;
			this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxValue.Location = new System.Drawing.Point(10, 79);
			this.m_labelMaxValue.Name = "m_labelMaxValue";
			this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMaxValue.TabIndex = 4;
			this.m_labelMaxValue.Text = "MaxValue:";
			// 
			// m_textBoxDatasetName
			// 
			this.m_textBoxDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxDatasetName.Location = new System.Drawing.Point(93, 46);
			this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
			this.m_textBoxDatasetName.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxDatasetName.TabIndex = 3;
			this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// m_labelTarDataset
			// 
			this.m_labelTarDataset.AutoSize = true;
			this.m_labelTarDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTarDataset.Location = new System.Drawing.Point(10, 49);
			this.m_labelTarDataset.Name = "m_labelTarDataset";
			this.m_labelTarDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelTarDataset.TabIndex = 2;
			this.m_labelTarDataset.Text = "Dataset:";
			// 
			// m_comboBoxTarDatasource
			// 
			this.m_comboBoxTarDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxTarDatasource.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxTarDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxTarDatasource.FormattingEnabled = true;
			this.m_comboBoxTarDatasource.Location = new System.Drawing.Point(93, 20);
			this.m_comboBoxTarDatasource.Name = "m_comboBoxTarDatasource";
			this.m_comboBoxTarDatasource.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxTarDatasource.TabIndex = 1;
			// 
			// m_labelTarDatasource
			// 
			this.m_labelTarDatasource.AutoSize = true;
			this.m_labelTarDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelTarDatasource.Location = new System.Drawing.Point(10, 25);
			this.m_labelTarDatasource.Name = "m_labelTarDatasource";
			this.m_labelTarDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelTarDatasource.TabIndex = 0;
			this.m_labelTarDatasource.Text = "Datasource:";
			// 
			// m_groupBoxParamSetting
			// 
			this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelSmoothness);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelSmoothMethod);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelResampleTolerance);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelInterval);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelDatumValue);
			this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxInterpolateType);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelResolution);
			this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxSmoothMethod);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxSmoothness);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxResampleTolerance);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxInterval);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxDatumValue);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxResolution);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelInterpolateType);
			this.m_groupBoxParamSetting.Location = new System.Drawing.Point(264, 13);
			this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
			this.m_groupBoxParamSetting.Size = new System.Drawing.Size(264, 261);
			this.m_groupBoxParamSetting.TabIndex = 2;
			this.m_groupBoxParamSetting.TabStop = false;
			this.m_groupBoxParamSetting.Text = "ParamSetting";
			// 
			// m_labelSmoothness
			// 
			this.m_labelSmoothness.AutoSize = true;
			this.m_labelSmoothness.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSmoothness.Location = new System.Drawing.Point(15, 184);
			this.m_labelSmoothness.Name = "m_labelSmoothness";
			this.m_labelSmoothness.Size = new System.Drawing.Size(71, 12);
			this.m_labelSmoothness.TabIndex = 12;
			this.m_labelSmoothness.Text = "Smoothness:";
			// 
			// m_labelSmoothMethod
			// 
			this.m_labelSmoothMethod.AutoSize = true;
			this.m_labelSmoothMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSmoothMethod.Location = new System.Drawing.Point(15, 157);
			this.m_labelSmoothMethod.Name = "m_labelSmoothMethod";
			this.m_labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
			this.m_labelSmoothMethod.TabIndex = 10;
			this.m_labelSmoothMethod.Text = "SmoothMethod:";
			// 
			// m_labelResampleTolerance
			// 
			this.m_labelResampleTolerance.AutoSize = true;
			this.m_labelResampleTolerance.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResampleTolerance.Location = new System.Drawing.Point(15, 130);
			this.m_labelResampleTolerance.Name = "m_labelResampleTolerance";
			this.m_labelResampleTolerance.Size = new System.Drawing.Size(89, 12);
			this.m_labelResampleTolerance.TabIndex = 8;
			this.m_labelResampleTolerance.Text = "ResampleRatio:";
			// 
			// m_labelInterval
			// 
			this.m_labelInterval.AutoSize = true;
			this.m_labelInterval.BackColor = System.Drawing.Color.Transparent;
			this.m_labelInterval.Location = new System.Drawing.Point(15, 103);
			this.m_labelInterval.Name = "m_labelInterval";
			this.m_labelInterval.Size = new System.Drawing.Size(59, 12);
			this.m_labelInterval.TabIndex = 6;
			this.m_labelInterval.Text = "Interval:";
			// 
			// m_labelDatumValue
			// 
			this.m_labelDatumValue.AutoSize = true;
			this.m_labelDatumValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatumValue.Location = new System.Drawing.Point(15, 76);
			this.m_labelDatumValue.Name = "m_labelDatumValue";
			this.m_labelDatumValue.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatumValue.TabIndex = 4;
			this.m_labelDatumValue.Text = "DatumValue:";
			// 
			// m_comboBoxInterpolateType
			// 
			this.m_comboBoxInterpolateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxInterpolateType.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxInterpolateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxInterpolateType.FormattingEnabled = true;
			this.m_comboBoxInterpolateType.Location = new System.Drawing.Point(113, 18);
			this.m_comboBoxInterpolateType.Name = "m_comboBoxInterpolateType";
			this.m_comboBoxInterpolateType.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxInterpolateType.TabIndex = 1;
			this.m_comboBoxInterpolateType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxInterpolateType_SelectedIndexChanged);
			// 
			// m_labelResolution
			// 
			this.m_labelResolution.AutoSize = true;
			this.m_labelResolution.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResolution.Location = new System.Drawing.Point(15, 49);
			this.m_labelResolution.Name = "m_labelResolution";
			this.m_labelResolution.Size = new System.Drawing.Size(71, 12);
			this.m_labelResolution.TabIndex = 2;
			this.m_labelResolution.Text = "Resolution:";
			// 
			// m_comboBoxSmoothMethod
			// 
			this.m_comboBoxSmoothMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSmoothMethod.FormattingEnabled = true;
			this.m_comboBoxSmoothMethod.Location = new System.Drawing.Point(113, 154);
			this.m_comboBoxSmoothMethod.Name = "m_comboBoxSmoothMethod";
			this.m_comboBoxSmoothMethod.Size = new System.Drawing.Size(142, 20);
			this.m_comboBoxSmoothMethod.TabIndex = 11;
			this.m_comboBoxSmoothMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSmoothMethod_SelectedIndexChanged);
			// 
			// m_textBoxSmoothness
			// 
			this.m_textBoxSmoothness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxSmoothness.DecimalDigits = 22;
			this.m_textBoxSmoothness.Location = new System.Drawing.Point(113, 181);
			this.m_textBoxSmoothness.Name = "m_textBoxSmoothness";
			this.m_textBoxSmoothness.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxSmoothness.TabIndex = 13;
			this.m_textBoxSmoothness.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSmoothness.Value = 0D;
			this.m_textBoxSmoothness.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.NumbericTextBox_ValueChanged);
			// 
			// m_textBoxResampleTolerance
			// 
			this.m_textBoxResampleTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxResampleTolerance.DecimalDigits = 22;
			this.m_textBoxResampleTolerance.Location = new System.Drawing.Point(113, 127);
			this.m_textBoxResampleTolerance.Name = "m_textBoxResampleTolerance";
			this.m_textBoxResampleTolerance.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxResampleTolerance.TabIndex = 9;
			this.m_textBoxResampleTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxResampleTolerance.Value = 0D;
			this.m_textBoxResampleTolerance.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.NumbericTextBox_ValueChanged);
			// 
			// m_textBoxInterval
			// 
			this.m_textBoxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxInterval.DecimalDigits = 22;
			this.m_textBoxInterval.Location = new System.Drawing.Point(113, 100);
			this.m_textBoxInterval.Name = "m_textBoxInterval";
			this.m_textBoxInterval.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxInterval.TabIndex = 7;
			this.m_textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxInterval.Value = 0D;
			this.m_textBoxInterval.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.NumbericTextBox_ValueChanged);
			// 
			// m_textBoxDatumValue
			// 
			this.m_textBoxDatumValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxDatumValue.DecimalDigits = 22;
			this.m_textBoxDatumValue.Location = new System.Drawing.Point(113, 73);
			this.m_textBoxDatumValue.Name = "m_textBoxDatumValue";
			this.m_textBoxDatumValue.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxDatumValue.TabIndex = 5;
			this.m_textBoxDatumValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxDatumValue.Value = 0D;
			this.m_textBoxDatumValue.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.NumbericTextBox_ValueChanged);
			// 
			// m_textBoxResolution
			// 
			this.m_textBoxResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxResolution.DecimalDigits = 22;
			this.m_textBoxResolution.Location = new System.Drawing.Point(113, 46);
			this.m_textBoxResolution.Name = "m_textBoxResolution";
			this.m_textBoxResolution.Size = new System.Drawing.Size(142, 21);
			this.m_textBoxResolution.TabIndex = 3;
			this.m_textBoxResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxResolution.Value = 0D;
			this.m_textBoxResolution.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.NumbericTextBox_ValueChanged);
			// 
			// m_labelInterpolateType
			// 
			this.m_labelInterpolateType.AutoSize = true;
			this.m_labelInterpolateType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelInterpolateType.Location = new System.Drawing.Point(15, 21);
			this.m_labelInterpolateType.Name = "m_labelInterpolateType";
			this.m_labelInterpolateType.Size = new System.Drawing.Size(101, 12);
			this.m_labelInterpolateType.TabIndex = 0;
			this.m_labelInterpolateType.Text = "InterpolateType:";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(372, 284);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(453, 284);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// _FormSurfaceExtractDatasetPoint
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 318);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxParamSetting);
			this.Controls.Add(this.m_groupBoxResultData);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormSurfaceExtractDatasetPoint";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormSurfaceExtractDatasetPoint";
			this.Load += new System.EventHandler(this._FormSurfaceExtractDatasetPoint_Load);
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.m_groupBoxResultData.ResumeLayout(false);
			this.m_groupBoxResultData.PerformLayout();
			this.m_groupBoxParamSetting.ResumeLayout(false);
			this.m_groupBoxParamSetting.PerformLayout();
			this.ResumeLayout(false);
		}

		private SuperMap.Desktop.UI.UIComboBox m_comboBoxInterpolateType;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxResampleTolerance;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxInterval;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxDatumValue;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxResolution;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxSmoothMethod;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSmoothness;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
		private SuperMap.Desktop.UI.UILabel m_labelSrcDataset;
		private SuperMap.Desktop.UI.UILabel m_labelSrcDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelSrcField;
		private SuperMap.Desktop.UI.UILabel m_labelTarDataset;
		private SuperMap.Desktop.UI.UILabel m_labelTarDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelInterpolateType;
		private SuperMap.Desktop.UI.UILabel m_labelSmoothness;
		private SuperMap.Desktop.UI.UILabel m_labelSmoothMethod;
		private SuperMap.Desktop.UI.UILabel m_labelResampleTolerance;
		private SuperMap.Desktop.UI.UILabel m_labelInterval;
		private SuperMap.Desktop.UI.UILabel m_labelDatumValue;
		private SuperMap.Desktop.UI.UILabel m_labelResolution;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
		private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetName;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSrcDataset;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSrcDatasource;
		private SuperMap.Desktop.UI.ComboBoxField m_comboBoxSrcField;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTarDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelLineCount;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinValue;
		private SuperMap.Desktop.UI.UILabel m_labelMinValue;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxValue;
		private SuperMap.Desktop.UI.UILabel m_labelMaxValue;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLineCount;
		private SuperMap.Desktop.UI.UITextBox m_textBoxFieldName;
	}
}
