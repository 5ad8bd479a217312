namespace SuperMap.Desktop.UI
{
	partial class _FormPointCoordSysTranslator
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
            this.m_groupBoxSrcPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxSrcShowAsDMS = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSrcLatitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcLongtitude = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSrcLongtitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textBoxSrcLatitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_labelSrcUnitY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcUnitX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSrcX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSrcY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxTarPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxTarShowAsDMS = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelTarLatitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTarLongtitude = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTarLongtitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textBoxTarLatitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_labelTarUnitY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTarUnitX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTarX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTarY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxSourceCoordSys = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_richTextBoxSrcDescription = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxWithButtonSrcFormFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_radioButtonSrcFromFile = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonSrcCustomCoordSys = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonSrcCustomCoordSys = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_radioButtonSrcDatasource = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxTargetCoordSys = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_richTextBoxTarDescription = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxWithButtonTarFromFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_radioButtonTarFromFile = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonTarCustomCoordSys = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonTarCustomCoordSys = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_radioButtonTarDatasource = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxConversionParam = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelProjectParam = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonProjectSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_labelConversionMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxConversionMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonConversion = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSrcPoint.SuspendLayout();
            this.m_groupBoxTarPoint.SuspendLayout();
            this.m_groupBoxSourceCoordSys.SuspendLayout();
            this.m_groupBoxTargetCoordSys.SuspendLayout();
            this.m_groupBoxConversionParam.SuspendLayout();
            this.SuspendLayout();
            //
            // m_groupBoxSrcPoint
            //
            this.m_groupBoxSrcPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSrcPoint.Controls.Add(this.m_checkBoxSrcShowAsDMS);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_labelSrcLatitude);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_labelSrcLongtitude);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_textBoxSrcLongtitude);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_textBoxSrcLatitude);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_labelSrcUnitY);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_labelSrcUnitX);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_textBoxSrcX);
            this.m_groupBoxSrcPoint.Controls.Add(this.m_textBoxSrcY);
            this.m_groupBoxSrcPoint.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSrcPoint.Name = "m_groupBoxSrcPoint";
            this.m_groupBoxSrcPoint.Size = new System.Drawing.Size(297, 101);
            this.m_groupBoxSrcPoint.TabIndex = 0;
            this.m_groupBoxSrcPoint.TabStop = false;
            this.m_groupBoxSrcPoint.Text = "SourcePoint";
            //
            // m_checkBoxSrcShowAsDMS
            //
            this.m_checkBoxSrcShowAsDMS.AutoSize = true;
            this.m_checkBoxSrcShowAsDMS.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSrcShowAsDMS.Location = new System.Drawing.Point(16, 76);
            this.m_checkBoxSrcShowAsDMS.Name = "m_checkBoxSrcShowAsDMS";
            this.m_checkBoxSrcShowAsDMS.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxSrcShowAsDMS.TabIndex = 8;
            this.m_checkBoxSrcShowAsDMS.Text = "ShowAsDMS";
            this.m_checkBoxSrcShowAsDMS.UseVisualStyleBackColor = true;
            this.m_checkBoxSrcShowAsDMS.CheckedChanged += new System.EventHandler(this.m_checkBoxSrcShowAsDMS_CheckedChanged);
            //
            // m_labelSrcLatitude
            //
            this.m_labelSrcLatitude.AutoSize = true;
            this.m_labelSrcLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcLatitude.Location = new System.Drawing.Point(14, 52);
            this.m_labelSrcLatitude.Name = "m_labelSrcLatitude";
            this.m_labelSrcLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelSrcLatitude.TabIndex = 4;
            this.m_labelSrcLatitude.Text = "Latitude:";
            //
            // m_labelSrcLongtitude
            //
            this.m_labelSrcLongtitude.AutoSize = true;
            this.m_labelSrcLongtitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcLongtitude.Location = new System.Drawing.Point(14, 25);
            this.m_labelSrcLongtitude.Name = "m_labelSrcLongtitude";
            this.m_labelSrcLongtitude.Size = new System.Drawing.Size(71, 12);
            this.m_labelSrcLongtitude.TabIndex = 0;
            this.m_labelSrcLongtitude.Text = "Longtitude:";
            //
            // m_textBoxSrcLongtitude
            //
            this.m_textBoxSrcLongtitude.DoubleValue = 0;
            this.m_textBoxSrcLongtitude.IsAutoValideDirtyValue = false;
            this.m_textBoxSrcLongtitude.Location = new System.Drawing.Point(134, 22);
            this.m_textBoxSrcLongtitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcLongtitude.Name = "m_textBoxSrcLongtitude";
            this.m_textBoxSrcLongtitude.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcLongtitude.TabIndex = 3;
            this.m_textBoxSrcLongtitude.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textBoxSrcLongtitude_DoubleValueChanged);
            //
            // m_textBoxSrcLatitude
            //
            this.m_textBoxSrcLatitude.DoubleValue = 0;
            this.m_textBoxSrcLatitude.IsAutoValideDirtyValue = false;
            this.m_textBoxSrcLatitude.Location = new System.Drawing.Point(134, 49);
            this.m_textBoxSrcLatitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcLatitude.Name = "m_textBoxSrcLatitude";
            this.m_textBoxSrcLatitude.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcLatitude.TabIndex = 7;
            this.m_textBoxSrcLatitude.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textBoxSrcLatitude_DoubleValueChanged);
            //
            // m_labelSrcUnitY
            //
            this.m_labelSrcUnitY.AutoSize = true;
            this.m_labelSrcUnitY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcUnitY.Location = new System.Drawing.Point(252, 52);
            this.m_labelSrcUnitY.Name = "m_labelSrcUnitY";
            this.m_labelSrcUnitY.Size = new System.Drawing.Size(35, 12);
            this.m_labelSrcUnitY.TabIndex = 0;
            this.m_labelSrcUnitY.Text = "Meter";
            this.m_labelSrcUnitY.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // m_labelSrcUnitX
            //
            this.m_labelSrcUnitX.AutoSize = true;
            this.m_labelSrcUnitX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcUnitX.Location = new System.Drawing.Point(254, 25);
            this.m_labelSrcUnitX.Name = "m_labelSrcUnitX";
            this.m_labelSrcUnitX.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_labelSrcUnitX.Size = new System.Drawing.Size(35, 12);
            this.m_labelSrcUnitX.TabIndex = 0;
            this.m_labelSrcUnitX.Text = "Meter";
            this.m_labelSrcUnitX.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // m_textBoxSrcX
            //
            this.m_textBoxSrcX.DecimalDigits = 22;
            this.m_textBoxSrcX.Location = new System.Drawing.Point(134, 22);
            this.m_textBoxSrcX.Name = "m_textBoxSrcX";
            this.m_textBoxSrcX.NeedLimitDecimalDigits = false;
            this.m_textBoxSrcX.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcX.TabIndex = 1;
            this.m_textBoxSrcX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSrcX.Value = 0D;
            this.m_textBoxSrcX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcX_ValueChanged);
            //
            // m_textBoxSrcY
            //
            this.m_textBoxSrcY.DecimalDigits = 22;
            this.m_textBoxSrcY.Location = new System.Drawing.Point(134, 49);
            this.m_textBoxSrcY.Name = "m_textBoxSrcY";
            this.m_textBoxSrcY.NeedLimitDecimalDigits = false;
            this.m_textBoxSrcY.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxSrcY.TabIndex = 5;
            this.m_textBoxSrcY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSrcY.Value = 0D;
            this.m_textBoxSrcY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSrcY_ValueChanged);
            //
            // m_groupBoxTarPoint
            //
            this.m_groupBoxTarPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTarPoint.Controls.Add(this.m_checkBoxTarShowAsDMS);
            this.m_groupBoxTarPoint.Controls.Add(this.m_labelTarLatitude);
            this.m_groupBoxTarPoint.Controls.Add(this.m_labelTarLongtitude);
            this.m_groupBoxTarPoint.Controls.Add(this.m_textBoxTarLongtitude);
            this.m_groupBoxTarPoint.Controls.Add(this.m_textBoxTarLatitude);
            this.m_groupBoxTarPoint.Controls.Add(this.m_labelTarUnitY);
            this.m_groupBoxTarPoint.Controls.Add(this.m_labelTarUnitX);
            this.m_groupBoxTarPoint.Controls.Add(this.m_textBoxTarX);
            this.m_groupBoxTarPoint.Controls.Add(this.m_textBoxTarY);
            this.m_groupBoxTarPoint.Location = new System.Drawing.Point(315, 12);
            this.m_groupBoxTarPoint.Name = "m_groupBoxTarPoint";
            this.m_groupBoxTarPoint.Size = new System.Drawing.Size(297, 101);
            this.m_groupBoxTarPoint.TabIndex = 1;
            this.m_groupBoxTarPoint.TabStop = false;
            this.m_groupBoxTarPoint.Text = "ResultPoint";
            //
            // m_checkBoxTarShowAsDMS
            //
            this.m_checkBoxTarShowAsDMS.AutoSize = true;
            this.m_checkBoxTarShowAsDMS.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTarShowAsDMS.Location = new System.Drawing.Point(16, 76);
            this.m_checkBoxTarShowAsDMS.Name = "m_checkBoxTarShowAsDMS";
            this.m_checkBoxTarShowAsDMS.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxTarShowAsDMS.TabIndex = 8;
            this.m_checkBoxTarShowAsDMS.Text = "ShowAsDMS";
            this.m_checkBoxTarShowAsDMS.UseVisualStyleBackColor = true;
            this.m_checkBoxTarShowAsDMS.CheckedChanged += new System.EventHandler(this.m_checkBoxTarShowAsDMS_CheckedChanged);
            //
            // m_labelTarLatitude
            //
            this.m_labelTarLatitude.AutoSize = true;
            this.m_labelTarLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarLatitude.Location = new System.Drawing.Point(14, 52);
            this.m_labelTarLatitude.Name = "m_labelTarLatitude";
            this.m_labelTarLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelTarLatitude.TabIndex = 4;
            this.m_labelTarLatitude.Text = "Latitude:";
            //
            // m_labelTarLongtitude
            //
            this.m_labelTarLongtitude.AutoSize = true;
            this.m_labelTarLongtitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarLongtitude.Location = new System.Drawing.Point(14, 25);
            this.m_labelTarLongtitude.Name = "m_labelTarLongtitude";
            this.m_labelTarLongtitude.Size = new System.Drawing.Size(71, 12);
            this.m_labelTarLongtitude.TabIndex = 0;
            this.m_labelTarLongtitude.Text = "Longtitude:";
            //
            // m_textBoxTarLongtitude
            //
            this.m_textBoxTarLongtitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTarLongtitude.ReadOnly = true;
            this.m_textBoxTarLongtitude.DoubleValue = 0;
            this.m_textBoxTarLongtitude.IsAutoValideDirtyValue = false;
            this.m_textBoxTarLongtitude.Location = new System.Drawing.Point(134, 22);
            this.m_textBoxTarLongtitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxTarLongtitude.Name = "m_textBoxTarLongtitude";
            this.m_textBoxTarLongtitude.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxTarLongtitude.TabIndex = 3;
            //
            // m_textBoxTarLatitude
            //
            this.m_textBoxTarLatitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTarLatitude.ReadOnly = true;
            this.m_textBoxTarLatitude.DoubleValue = 0;
            this.m_textBoxTarLatitude.IsAutoValideDirtyValue = false;
            this.m_textBoxTarLatitude.Location = new System.Drawing.Point(134, 49);
            this.m_textBoxTarLatitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxTarLatitude.Name = "m_textBoxTarLatitude";
            this.m_textBoxTarLatitude.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxTarLatitude.TabIndex = 7;
            //
            // m_labelTarUnitY
            //
            this.m_labelTarUnitY.AutoSize = true;
            this.m_labelTarUnitY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarUnitY.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_labelTarUnitY.Location = new System.Drawing.Point(253, 52);
            this.m_labelTarUnitY.Name = "m_labelTarUnitY";
            this.m_labelTarUnitY.Size = new System.Drawing.Size(35, 12);
            this.m_labelTarUnitY.TabIndex = 6;
            this.m_labelTarUnitY.Text = "Meter";
            this.m_labelTarUnitY.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // m_labelTarUnitX
            //
            this.m_labelTarUnitX.AutoSize = true;
            this.m_labelTarUnitX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarUnitX.Location = new System.Drawing.Point(253, 25);
            this.m_labelTarUnitX.Name = "m_labelTarUnitX";
            this.m_labelTarUnitX.Size = new System.Drawing.Size(35, 12);
            this.m_labelTarUnitX.TabIndex = 2;
            this.m_labelTarUnitX.Text = "Meter";
            this.m_labelTarUnitX.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // m_textBoxTarX
            //
            this.m_textBoxTarX.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTarX.DecimalDigits = 22;
            this.m_textBoxTarX.Location = new System.Drawing.Point(134, 22);
            this.m_textBoxTarX.Name = "m_textBoxTarX";
            this.m_textBoxTarX.NeedLimitDecimalDigits = false;
            this.m_textBoxTarX.ReadOnly = true;
            this.m_textBoxTarX.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxTarX.TabIndex = 1;
            this.m_textBoxTarX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTarX.Value = 0D;
            //
            // m_textBoxTarY
            //
            this.m_textBoxTarY.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTarY.DecimalDigits = 22;
            this.m_textBoxTarY.Location = new System.Drawing.Point(134, 49);
            this.m_textBoxTarY.Name = "m_textBoxTarY";
            this.m_textBoxTarY.NeedLimitDecimalDigits = false;
            this.m_textBoxTarY.ReadOnly = true;
            this.m_textBoxTarY.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxTarY.TabIndex = 5;
            this.m_textBoxTarY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTarY.Value = 0D;
            //
            // m_groupBoxSourceCoordSys
            //
            this.m_groupBoxSourceCoordSys.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_richTextBoxSrcDescription);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_textBoxWithButtonSrcFormFile);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_radioButtonSrcFromFile);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_buttonSrcCustomCoordSys);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_radioButtonSrcCustomCoordSys);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceCoordSys.Controls.Add(this.m_radioButtonSrcDatasource);
            this.m_groupBoxSourceCoordSys.Location = new System.Drawing.Point(12, 119);
            this.m_groupBoxSourceCoordSys.Name = "m_groupBoxSourceCoordSys";
            this.m_groupBoxSourceCoordSys.Size = new System.Drawing.Size(297, 189);
            this.m_groupBoxSourceCoordSys.TabIndex = 2;
            this.m_groupBoxSourceCoordSys.TabStop = false;
            this.m_groupBoxSourceCoordSys.Text = "SourceCoordSys";
            //
            // m_richTextBoxSrcDescription
            //
            this.m_richTextBoxSrcDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_richTextBoxSrcDescription.BackColor = System.Drawing.SystemColors.Control;
            this.m_richTextBoxSrcDescription.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_richTextBoxSrcDescription.Location = new System.Drawing.Point(16, 102);
            this.m_richTextBoxSrcDescription.Multiline = true;
            this.m_richTextBoxSrcDescription.Name = "m_richTextBoxSrcDescription";
            this.m_richTextBoxSrcDescription.ReadOnly = true;
            this.m_richTextBoxSrcDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_richTextBoxSrcDescription.Size = new System.Drawing.Size(276, 81);
            this.m_richTextBoxSrcDescription.TabIndex = 6;
            //
            // m_textBoxWithButtonSrcFormFile
            //
            this.m_textBoxWithButtonSrcFormFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonSrcFormFile.Description = "";
            this.m_textBoxWithButtonSrcFormFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxWithButtonSrcFormFile.Filter = "";
            this.m_textBoxWithButtonSrcFormFile.InitialDirectory = null;
            this.m_textBoxWithButtonSrcFormFile.Location = new System.Drawing.Point(134, 75);
            this.m_textBoxWithButtonSrcFormFile.MultiSelect = false;
            this.m_textBoxWithButtonSrcFormFile.Name = "m_textBoxWithButtonSrcFormFile";
            this.m_textBoxWithButtonSrcFormFile.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxWithButtonSrcFormFile.TabIndex = 5;
            this.m_textBoxWithButtonSrcFormFile.Title = "Open";
            this.m_textBoxWithButtonSrcFormFile.TextChanged += new System.EventHandler(this.m_textBoxWithButtonSrcFormFile_TextChanged);
            this.m_textBoxWithButtonSrcFormFile.EnabledChanged += new System.EventHandler(this.m_textBoxWithButtonSrcFormFile_EnabledChanged);
            //
            // m_radioButtonSrcFromFile
            //
            this.m_radioButtonSrcFromFile.AutoSize = true;
            this.m_radioButtonSrcFromFile.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSrcFromFile.Location = new System.Drawing.Point(16, 75);
            this.m_radioButtonSrcFromFile.Name = "m_radioButtonSrcFromFile";
            this.m_radioButtonSrcFromFile.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonSrcFromFile.TabIndex = 4;
            this.m_radioButtonSrcFromFile.TabStop = true;
            this.m_radioButtonSrcFromFile.Text = "ImportFormFile";
            this.m_radioButtonSrcFromFile.UseVisualStyleBackColor = false;
            this.m_radioButtonSrcFromFile.CheckedChanged += new System.EventHandler(this.m_radioButtonSrcFromFile_CheckedChanged);
            //
            // m_buttonSrcCustomCoordSys
            //
            this.m_buttonSrcCustomCoordSys.Location = new System.Drawing.Point(134, 46);
            this.m_buttonSrcCustomCoordSys.Name = "m_buttonSrcCustomCoordSys";
            this.m_buttonSrcCustomCoordSys.Size = new System.Drawing.Size(157, 23);
            this.m_buttonSrcCustomCoordSys.TabIndex = 3;
            this.m_buttonSrcCustomCoordSys.Text = "Setting...";
            this.m_buttonSrcCustomCoordSys.UseVisualStyleBackColor = true;
            this.m_buttonSrcCustomCoordSys.Click += new System.EventHandler(this.m_buttonSrcCustomCoordSys_Click);
            //
            // m_radioButtonSrcCustomCoordSys
            //
            this.m_radioButtonSrcCustomCoordSys.AutoSize = true;
            this.m_radioButtonSrcCustomCoordSys.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSrcCustomCoordSys.Location = new System.Drawing.Point(16, 49);
            this.m_radioButtonSrcCustomCoordSys.Name = "m_radioButtonSrcCustomCoordSys";
            this.m_radioButtonSrcCustomCoordSys.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonSrcCustomCoordSys.TabIndex = 2;
            this.m_radioButtonSrcCustomCoordSys.TabStop = true;
            this.m_radioButtonSrcCustomCoordSys.Text = "ProjectSetting";
            this.m_radioButtonSrcCustomCoordSys.UseVisualStyleBackColor = false;
            this.m_radioButtonSrcCustomCoordSys.CheckedChanged += new System.EventHandler(this.m_radioButtonSrcCustomCoordSys_CheckedChanged);
            //
            // m_comboBoxSourceDatasource
            //
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(134, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(157, 20);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            //
            // m_radioButtonSrcDatasource
            //
            this.m_radioButtonSrcDatasource.AutoSize = true;
            this.m_radioButtonSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSrcDatasource.Location = new System.Drawing.Point(16, 23);
            this.m_radioButtonSrcDatasource.Name = "m_radioButtonSrcDatasource";
            this.m_radioButtonSrcDatasource.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonSrcDatasource.TabIndex = 0;
            this.m_radioButtonSrcDatasource.TabStop = true;
            this.m_radioButtonSrcDatasource.Text = "FromDatasource";
            this.m_radioButtonSrcDatasource.UseVisualStyleBackColor = false;
            this.m_radioButtonSrcDatasource.CheckedChanged += new System.EventHandler(this.m_radioButtonSrcDatasource_CheckedChanged);
            //
            // m_groupBoxTargetCoordSys
            //
            this.m_groupBoxTargetCoordSys.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_richTextBoxTarDescription);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_textBoxWithButtonTarFromFile);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_radioButtonTarFromFile);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_buttonTarCustomCoordSys);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_radioButtonTarCustomCoordSys);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetCoordSys.Controls.Add(this.m_radioButtonTarDatasource);
            this.m_groupBoxTargetCoordSys.Location = new System.Drawing.Point(315, 119);
            this.m_groupBoxTargetCoordSys.Name = "m_groupBoxTargetCoordSys";
            this.m_groupBoxTargetCoordSys.Size = new System.Drawing.Size(297, 189);
            this.m_groupBoxTargetCoordSys.TabIndex = 3;
            this.m_groupBoxTargetCoordSys.TabStop = false;
            this.m_groupBoxTargetCoordSys.Text = "TargetCoordSys";
            //
            // m_richTextBoxTarDescription
            //
            this.m_richTextBoxTarDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_richTextBoxTarDescription.BackColor = System.Drawing.SystemColors.Control;
            this.m_richTextBoxTarDescription.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_richTextBoxTarDescription.Location = new System.Drawing.Point(16, 102);
            this.m_richTextBoxTarDescription.Multiline = true;
            this.m_richTextBoxTarDescription.Name = "m_richTextBoxTarDescription";
            this.m_richTextBoxTarDescription.ReadOnly = true;
            this.m_richTextBoxTarDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_richTextBoxTarDescription.Size = new System.Drawing.Size(274, 81);
            this.m_richTextBoxTarDescription.TabIndex = 6;
            //
            // m_textBoxWithButtonTarFromFile
            //
            this.m_textBoxWithButtonTarFromFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonTarFromFile.Description = "";
            this.m_textBoxWithButtonTarFromFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxWithButtonTarFromFile.Filter = "";
            this.m_textBoxWithButtonTarFromFile.InitialDirectory = null;
            this.m_textBoxWithButtonTarFromFile.Location = new System.Drawing.Point(134, 75);
            this.m_textBoxWithButtonTarFromFile.MultiSelect = false;
            this.m_textBoxWithButtonTarFromFile.Name = "m_textBoxWithButtonTarFromFile";
            this.m_textBoxWithButtonTarFromFile.Size = new System.Drawing.Size(157, 21);
            this.m_textBoxWithButtonTarFromFile.TabIndex = 5;
            this.m_textBoxWithButtonTarFromFile.Title = "Open";
            this.m_textBoxWithButtonTarFromFile.TextChanged += new System.EventHandler(this.m_textBoxWithButtonTarFromFile_TextChanged);
            this.m_textBoxWithButtonTarFromFile.EnabledChanged += new System.EventHandler(this.m_textBoxWithButtonTarFromFile_EnabledChanged);
            //
            // m_radioButtonTarFromFile
            //
            this.m_radioButtonTarFromFile.AutoSize = true;
            this.m_radioButtonTarFromFile.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonTarFromFile.Location = new System.Drawing.Point(16, 75);
            this.m_radioButtonTarFromFile.Name = "m_radioButtonTarFromFile";
            this.m_radioButtonTarFromFile.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonTarFromFile.TabIndex = 4;
            this.m_radioButtonTarFromFile.TabStop = true;
            this.m_radioButtonTarFromFile.Text = "ImportFromFile";
            this.m_radioButtonTarFromFile.UseVisualStyleBackColor = false;
            this.m_radioButtonTarFromFile.CheckedChanged += new System.EventHandler(this.m_radioButtonTarFromFile_CheckedChanged);
            //
            // m_buttonTarCustomCoordSys
            //
            this.m_buttonTarCustomCoordSys.Location = new System.Drawing.Point(134, 46);
            this.m_buttonTarCustomCoordSys.Name = "m_buttonTarCustomCoordSys";
            this.m_buttonTarCustomCoordSys.Size = new System.Drawing.Size(157, 23);
            this.m_buttonTarCustomCoordSys.TabIndex = 3;
            this.m_buttonTarCustomCoordSys.Text = "Setting...";
            this.m_buttonTarCustomCoordSys.UseVisualStyleBackColor = true;
            this.m_buttonTarCustomCoordSys.Click += new System.EventHandler(this.m_buttonTarCustomCoordSys_Click);
            //
            // m_radioButtonTarCustomCoordSys
            //
            this.m_radioButtonTarCustomCoordSys.AutoSize = true;
            this.m_radioButtonTarCustomCoordSys.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonTarCustomCoordSys.Location = new System.Drawing.Point(16, 49);
            this.m_radioButtonTarCustomCoordSys.Name = "m_radioButtonTarCustomCoordSys";
            this.m_radioButtonTarCustomCoordSys.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonTarCustomCoordSys.TabIndex = 2;
            this.m_radioButtonTarCustomCoordSys.TabStop = true;
            this.m_radioButtonTarCustomCoordSys.Text = "ProjectSetting";
            this.m_radioButtonTarCustomCoordSys.UseVisualStyleBackColor = false;
            this.m_radioButtonTarCustomCoordSys.CheckedChanged += new System.EventHandler(this.m_radioButtonTarCustomCoordSys_CheckedChanged);
            //
            // m_comboBoxTargetDatasource
            //
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(134, 19);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(157, 20);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            this.m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            //
            // m_radioButtonTarDatasource
            //
            this.m_radioButtonTarDatasource.AutoSize = true;
            this.m_radioButtonTarDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonTarDatasource.Location = new System.Drawing.Point(16, 23);
            this.m_radioButtonTarDatasource.Name = "m_radioButtonTarDatasource";
            this.m_radioButtonTarDatasource.Size = new System.Drawing.Size(113, 16);
            this.m_radioButtonTarDatasource.TabIndex = 0;
            this.m_radioButtonTarDatasource.TabStop = true;
            this.m_radioButtonTarDatasource.Text = "FromDatasource:";
            this.m_radioButtonTarDatasource.UseVisualStyleBackColor = false;
            this.m_radioButtonTarDatasource.CheckedChanged += new System.EventHandler(this.m_radioButtonTarDatasource_CheckedChanged);
            //
            // m_groupBoxConversionParam
            //
            this.m_groupBoxConversionParam.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxConversionParam.Controls.Add(this.m_labelProjectParam);
            this.m_groupBoxConversionParam.Controls.Add(this.m_buttonProjectSetting);
            this.m_groupBoxConversionParam.Controls.Add(this.m_labelConversionMethod);
            this.m_groupBoxConversionParam.Controls.Add(this.m_comboBoxConversionMethod);
            this.m_groupBoxConversionParam.Location = new System.Drawing.Point(12, 314);
            this.m_groupBoxConversionParam.Name = "m_groupBoxConversionParam";
            this.m_groupBoxConversionParam.Size = new System.Drawing.Size(602, 48);
            this.m_groupBoxConversionParam.TabIndex = 4;
            this.m_groupBoxConversionParam.TabStop = false;
            this.m_groupBoxConversionParam.Text = "CoordSysTranslotorSetting";
            //
            // m_labelProjectParam
            //
            this.m_labelProjectParam.AutoSize = true;
            this.m_labelProjectParam.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProjectParam.Location = new System.Drawing.Point(319, 23);
            this.m_labelProjectParam.Name = "m_labelProjectParam";
            this.m_labelProjectParam.Size = new System.Drawing.Size(83, 12);
            this.m_labelProjectParam.TabIndex = 2;
            this.m_labelProjectParam.Text = "ProjectParam:";
            //
            // m_buttonProjectSetting
            //
            this.m_buttonProjectSetting.Location = new System.Drawing.Point(437, 16);
            this.m_buttonProjectSetting.Name = "m_buttonProjectSetting";
            this.m_buttonProjectSetting.Size = new System.Drawing.Size(157, 23);
            this.m_buttonProjectSetting.TabIndex = 3;
            this.m_buttonProjectSetting.Text = "Setting...";
            this.m_buttonProjectSetting.UseVisualStyleBackColor = true;
            this.m_buttonProjectSetting.Click += new System.EventHandler(this.m_buttonProjectSetting_Click);
            //
            // m_labelConversionMethod
            //
            this.m_labelConversionMethod.AutoSize = true;
            this.m_labelConversionMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConversionMethod.Location = new System.Drawing.Point(14, 22);
            this.m_labelConversionMethod.Name = "m_labelConversionMethod";
            this.m_labelConversionMethod.Size = new System.Drawing.Size(107, 12);
            this.m_labelConversionMethod.TabIndex = 0;
            this.m_labelConversionMethod.Text = "ConversionMethod:";
            //
            // m_comboBoxConversionMethod
            //
            this.m_comboBoxConversionMethod.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxConversionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxConversionMethod.FormattingEnabled = true;
            this.m_comboBoxConversionMethod.Location = new System.Drawing.Point(134, 19);
            this.m_comboBoxConversionMethod.Name = "m_comboBoxConversionMethod";
            this.m_comboBoxConversionMethod.Size = new System.Drawing.Size(157, 20);
            this.m_comboBoxConversionMethod.TabIndex = 1;
            this.m_comboBoxConversionMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxConversionMethod_SelectedIndexChanged);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(537, 368);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            //
            // m_buttonConversion
            //
            this.m_buttonConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonConversion.Location = new System.Drawing.Point(456, 368);
            this.m_buttonConversion.Name = "m_buttonConversion";
            this.m_buttonConversion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonConversion.TabIndex = 5;
            this.m_buttonConversion.Text = "Conversion";
            this.m_buttonConversion.UseVisualStyleBackColor = true;
            this.m_buttonConversion.Click += new System.EventHandler(this.m_buttonConversion_Click);
            //
            // _FormPointCoordSysTranslator
            //
            this.AcceptButton = this.m_buttonConversion;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(622, 399);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonConversion);
            this.Controls.Add(this.m_groupBoxConversionParam);
            this.Controls.Add(this.m_groupBoxTargetCoordSys);
            this.Controls.Add(this.m_groupBoxSourceCoordSys);
            this.Controls.Add(this.m_groupBoxTarPoint);
            this.Controls.Add(this.m_groupBoxSrcPoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPointCoordSysTranslator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormPointCoordSysTranslator";
            this.m_groupBoxSrcPoint.ResumeLayout(false);
            this.m_groupBoxSrcPoint.PerformLayout();
            this.m_groupBoxTarPoint.ResumeLayout(false);
            this.m_groupBoxTarPoint.PerformLayout();
            this.m_groupBoxSourceCoordSys.ResumeLayout(false);
            this.m_groupBoxSourceCoordSys.PerformLayout();
            this.m_groupBoxTargetCoordSys.ResumeLayout(false);
            this.m_groupBoxTargetCoordSys.PerformLayout();
            this.m_groupBoxConversionParam.ResumeLayout(false);
            this.m_groupBoxConversionParam.PerformLayout();
            this.ResumeLayout(false);
            this.Load	+= new System.EventHandler(this._FormPointCoordSysTranslator_Load);

		}

		#endregion

		private UIGroupBox m_groupBoxSrcPoint;
		private UILabel m_labelSrcLatitude;
		private UILabel m_labelSrcLongtitude;
		private TextBoxNumeric m_textBoxSrcY;
		private TextBoxNumeric m_textBoxSrcX;
		private UIGroupBox m_groupBoxTarPoint;
		private UILabel m_labelTarLatitude;
		private UILabel m_labelTarLongtitude;
		private TextBoxNumeric m_textBoxTarY;
		private TextBoxNumeric m_textBoxTarX;
		private UIGroupBox m_groupBoxSourceCoordSys;
		private UIButton m_buttonSrcCustomCoordSys;
		private UIRadioButton m_radioButtonSrcCustomCoordSys;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private UIRadioButton m_radioButtonSrcDatasource;
		private UIRadioButton m_radioButtonSrcFromFile;
		private UITextBoxWithButton m_textBoxWithButtonSrcFormFile;
		private UIGroupBox m_groupBoxTargetCoordSys;
		private UITextBoxWithButton m_textBoxWithButtonTarFromFile;
		private UIRadioButton m_radioButtonTarFromFile;
		private UIButton m_buttonTarCustomCoordSys;
		private UIRadioButton m_radioButtonTarCustomCoordSys;
		private ComboBoxDatasource m_comboBoxTargetDatasource;
		private UIRadioButton m_radioButtonTarDatasource;
        private UITextBox m_richTextBoxSrcDescription;
        private UITextBox m_richTextBoxTarDescription;
		private UIGroupBox m_groupBoxConversionParam;
		private UILabel m_labelProjectParam;
		private UIButton m_buttonProjectSetting;
		private UILabel m_labelConversionMethod;
		private UIComboBox m_comboBoxConversionMethod;
		private UIButton m_buttonCancel;
		private UIButton m_buttonConversion;
        private UICheckBox m_checkBoxSrcShowAsDMS;
        private UICheckBox m_checkBoxTarShowAsDMS;
        private TextBoxDegreeMinuteSecond m_textBoxSrcLatitude;
        private TextBoxDegreeMinuteSecond m_textBoxSrcLongtitude;
        private TextBoxDegreeMinuteSecond m_textBoxTarLatitude;
        private TextBoxDegreeMinuteSecond m_textBoxTarLongtitude;
        private UILabel m_labelSrcUnitY;
        private UILabel m_labelSrcUnitX;
        private UILabel m_labelTarUnitY;
        private UILabel m_labelTarUnitX;
	}
}
