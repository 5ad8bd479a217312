namespace SuperMap.Desktop
{
    partial class _FormStandardMargin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.m_marginLittleScaleControl = new SuperMap.Desktop.MarginLittleScaleControl2();
            this.m_tabPageBasic = new System.Windows.Forms.TabPage();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownSegmentCount = new System.Windows.Forms.NumericUpDown();
            this.m_textBoxInsideSpace = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelInsideSpace = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxOuterBoxLineWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSegmentCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOuterBoxLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSheetBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textBoxlatitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_textboxlongitude = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labellatitudeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMarginWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labellongitudeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLargeScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxLargeScaleCoordSysType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelPrjCoordSys = new SuperMap.Desktop.UI.UILabel();
            this.m_labelZoneNumber = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxZoneNumber = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSheetType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelLargeScaleSheetType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStandardType = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxExplain = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxExplain = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxOutput = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonSetPrjCoordSys = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxDesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDesDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStandardType = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxMarginStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxScaleType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxMarginName = new SuperMap.Desktop.UI.UITextBox();
            this.m_radioButtonMargiScale = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonMarginname = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_tabControlMargin = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageAdvanced.SuspendLayout();
            this.m_tabPageBasic.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentCount)).BeginInit();
            this.m_groupBoxSheetBounds.SuspendLayout();
            this.m_groupBoxLargeScale.SuspendLayout();
            this.m_groupBoxExplain.SuspendLayout();
            this.m_groupBoxOutput.SuspendLayout();
            this.m_groupBoxMarginStyle.SuspendLayout();
            this.m_tabControlMargin.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(615, 555);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 6;
            this.m_buttonApply.Text = "生成";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(696, 555);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 7;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_tabPageAdvanced
            // 
            this.m_tabPageAdvanced.Controls.Add(this.m_marginLittleScaleControl);
            this.m_tabPageAdvanced.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageAdvanced.Name = "m_tabPageAdvanced";
            this.m_tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageAdvanced.Size = new System.Drawing.Size(771, 515);
            this.m_tabPageAdvanced.TabIndex = 1;
            this.m_tabPageAdvanced.Text = "绘制设置";
            this.m_tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // m_marginLittleScaleControl
            // 
            this.m_marginLittleScaleControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_marginLittleScaleControl.CurrentMargin = null;
            this.m_marginLittleScaleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_marginLittleScaleControl.LargerScale = false;
            this.m_marginLittleScaleControl.Location = new System.Drawing.Point(3, 3);
            this.m_marginLittleScaleControl.Name = "m_marginLittleScaleControl";
            this.m_marginLittleScaleControl.Size = new System.Drawing.Size(765, 509);
            this.m_marginLittleScaleControl.TabIndex = 1;
            // 
            // m_tabPageBasic
            // 
            this.m_tabPageBasic.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageBasic.Controls.Add(this.uiGroupBox1);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxSheetBounds);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxLargeScale);
            this.m_tabPageBasic.Controls.Add(this.m_labelStandardType);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxExplain);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxOutput);
            this.m_tabPageBasic.Controls.Add(this.m_textBoxStandardType);
            this.m_tabPageBasic.Controls.Add(this.m_groupBoxMarginStyle);
            this.m_tabPageBasic.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageBasic.Name = "m_tabPageBasic";
            this.m_tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBasic.Size = new System.Drawing.Size(771, 515);
            this.m_tabPageBasic.TabIndex = 0;
            this.m_tabPageBasic.Text = "基本设置";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_numericUpDownSegmentCount);
            this.uiGroupBox1.Controls.Add(this.m_textBoxInsideSpace);
            this.uiGroupBox1.Controls.Add(this.m_labelInsideSpace);
            this.uiGroupBox1.Controls.Add(this.m_textBoxOuterBoxLineWidth);
            this.uiGroupBox1.Controls.Add(this.m_labelSegmentCount);
            this.uiGroupBox1.Controls.Add(this.m_labelOuterBoxLineWidth);
            this.uiGroupBox1.Location = new System.Drawing.Point(6, 402);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(376, 103);
            this.uiGroupBox1.TabIndex = 12;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "参数设置";
            // 
            // m_numericUpDownSegmentCount
            // 
            this.m_numericUpDownSegmentCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSegmentCount.Location = new System.Drawing.Point(134, 20);
            this.m_numericUpDownSegmentCount.Name = "m_numericUpDownSegmentCount";
            this.m_numericUpDownSegmentCount.Size = new System.Drawing.Size(236, 21);
            this.m_numericUpDownSegmentCount.TabIndex = 14;
            this.m_numericUpDownSegmentCount.Value = new decimal(new int[] {
            72,
            0,
            0,
            0});
            // 
            // m_textBoxInsideSpace
            // 
            this.m_textBoxInsideSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxInsideSpace.DecimalDigits = 22;
            this.m_textBoxInsideSpace.Location = new System.Drawing.Point(134, 74);
            this.m_textBoxInsideSpace.MinValue = 0D;
            this.m_textBoxInsideSpace.Name = "m_textBoxInsideSpace";
            this.m_textBoxInsideSpace.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxInsideSpace.TabIndex = 18;
            this.m_textBoxInsideSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxInsideSpace.Value = 0D;
            this.m_textBoxInsideSpace.TextChanged += new System.EventHandler(this.m_textBoxInsideSpace_TextChanged);
            // 
            // m_labelInsideSpace
            // 
            this.m_labelInsideSpace.AutoSize = true;
            this.m_labelInsideSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_labelInsideSpace.Location = new System.Drawing.Point(6, 77);
            this.m_labelInsideSpace.Name = "m_labelInsideSpace";
            this.m_labelInsideSpace.Size = new System.Drawing.Size(107, 12);
            this.m_labelInsideSpace.TabIndex = 17;
            this.m_labelInsideSpace.Text = "外框与内框的间距:";
            // 
            // m_textBoxOuterBoxLineWidth
            // 
            this.m_textBoxOuterBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOuterBoxLineWidth.DecimalDigits = 22;
            this.m_textBoxOuterBoxLineWidth.Location = new System.Drawing.Point(134, 47);
            this.m_textBoxOuterBoxLineWidth.MinValue = 0D;
            this.m_textBoxOuterBoxLineWidth.Name = "m_textBoxOuterBoxLineWidth";
            this.m_textBoxOuterBoxLineWidth.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxOuterBoxLineWidth.TabIndex = 16;
            this.m_textBoxOuterBoxLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxOuterBoxLineWidth.Value = 0D;
            this.m_textBoxOuterBoxLineWidth.TextChanged += new System.EventHandler(this.m_textBoxOuterBoxLineWidth_TextChanged);
            // 
            // m_labelSegmentCount
            // 
            this.m_labelSegmentCount.AutoSize = true;
            this.m_labelSegmentCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentCount.Location = new System.Drawing.Point(6, 22);
            this.m_labelSegmentCount.Name = "m_labelSegmentCount";
            this.m_labelSegmentCount.Size = new System.Drawing.Size(83, 12);
            this.m_labelSegmentCount.TabIndex = 13;
            this.m_labelSegmentCount.Text = "次分割线个数:";
            // 
            // m_labelOuterBoxLineWidth
            // 
            this.m_labelOuterBoxLineWidth.AutoSize = true;
            this.m_labelOuterBoxLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOuterBoxLineWidth.Location = new System.Drawing.Point(6, 50);
            this.m_labelOuterBoxLineWidth.Name = "m_labelOuterBoxLineWidth";
            this.m_labelOuterBoxLineWidth.Size = new System.Drawing.Size(83, 12);
            this.m_labelOuterBoxLineWidth.TabIndex = 15;
            this.m_labelOuterBoxLineWidth.Text = "图幅外框线宽:";
            // 
            // m_groupBoxSheetBounds
            // 
            this.m_groupBoxSheetBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSheetBounds.Controls.Add(this.m_textBoxHeight);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_textBoxWidth);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_textBoxlatitude);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_textboxlongitude);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_labelHeight);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_labellatitudeStart);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_labelMarginWidth);
            this.m_groupBoxSheetBounds.Controls.Add(this.m_labellongitudeStart);
            this.m_groupBoxSheetBounds.Location = new System.Drawing.Point(6, 267);
            this.m_groupBoxSheetBounds.Name = "m_groupBoxSheetBounds";
            this.m_groupBoxSheetBounds.Size = new System.Drawing.Size(376, 129);
            this.m_groupBoxSheetBounds.TabIndex = 6;
            this.m_groupBoxSheetBounds.TabStop = false;
            this.m_groupBoxSheetBounds.Text = "图幅范围";
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxHeight.DoubleValue = 1D;
            this.m_textBoxHeight.IsAutoValideDirtyValue = true;
            this.m_textBoxHeight.Location = new System.Drawing.Point(135, 100);
            this.m_textBoxHeight.MaxValue = 180D;
            this.m_textBoxHeight.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxHeight.MinValue = -180D;
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.ReadOnly = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxHeight.TabIndex = 8;
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxWidth.DoubleValue = 1D;
            this.m_textBoxWidth.IsAutoValideDirtyValue = true;
            this.m_textBoxWidth.Location = new System.Drawing.Point(135, 73);
            this.m_textBoxWidth.MaxValue = 180D;
            this.m_textBoxWidth.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxWidth.MinValue = -180D;
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxWidth.TabIndex = 8;
            // 
            // m_textBoxlatitude
            // 
            this.m_textBoxlatitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxlatitude.DoubleValue = 1D;
            this.m_textBoxlatitude.IsAutoValideDirtyValue = true;
            this.m_textBoxlatitude.Location = new System.Drawing.Point(135, 46);
            this.m_textBoxlatitude.MaxValue = 180D;
            this.m_textBoxlatitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textBoxlatitude.MinValue = -180D;
            this.m_textBoxlatitude.Name = "m_textBoxlatitude";
            this.m_textBoxlatitude.ReadOnly = true;
            this.m_textBoxlatitude.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxlatitude.TabIndex = 8;
            // 
            // m_textboxlongitude
            // 
            this.m_textboxlongitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_textboxlongitude.DoubleValue = 1D;
            this.m_textboxlongitude.IsAutoValideDirtyValue = true;
            this.m_textboxlongitude.Location = new System.Drawing.Point(135, 19);
            this.m_textboxlongitude.MaxValue = 180D;
            this.m_textboxlongitude.MinimumSize = new System.Drawing.Size(157, 21);
            this.m_textboxlongitude.MinValue = -180D;
            this.m_textboxlongitude.Name = "m_textboxlongitude";
            this.m_textboxlongitude.ReadOnly = true;
            this.m_textboxlongitude.Size = new System.Drawing.Size(236, 21);
            this.m_textboxlongitude.TabIndex = 8;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 103);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(59, 12);
            this.m_labelHeight.TabIndex = 7;
            this.m_labelHeight.Text = "图幅高度:";
            // 
            // m_labellatitudeStart
            // 
            this.m_labellatitudeStart.AutoSize = true;
            this.m_labellatitudeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labellatitudeStart.Location = new System.Drawing.Point(6, 49);
            this.m_labellatitudeStart.Name = "m_labellatitudeStart";
            this.m_labellatitudeStart.Size = new System.Drawing.Size(59, 12);
            this.m_labellatitudeStart.TabIndex = 2;
            this.m_labellatitudeStart.Text = "起始纬度:";
            // 
            // m_labelMarginWidth
            // 
            this.m_labelMarginWidth.AutoSize = true;
            this.m_labelMarginWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarginWidth.Location = new System.Drawing.Point(6, 76);
            this.m_labelMarginWidth.Name = "m_labelMarginWidth";
            this.m_labelMarginWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelMarginWidth.TabIndex = 5;
            this.m_labelMarginWidth.Text = "图幅宽度:";
            // 
            // m_labellongitudeStart
            // 
            this.m_labellongitudeStart.AutoSize = true;
            this.m_labellongitudeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labellongitudeStart.Location = new System.Drawing.Point(6, 22);
            this.m_labellongitudeStart.Name = "m_labellongitudeStart";
            this.m_labellongitudeStart.Size = new System.Drawing.Size(59, 12);
            this.m_labellongitudeStart.TabIndex = 0;
            this.m_labellongitudeStart.Text = "起始经度:";
            // 
            // m_groupBoxLargeScale
            // 
            this.m_groupBoxLargeScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLargeScale.Controls.Add(this.m_comboBoxLargeScaleCoordSysType);
            this.m_groupBoxLargeScale.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelPrjCoordSys);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelZoneNumber);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelTop);
            this.m_groupBoxLargeScale.Controls.Add(this.m_textBoxZoneNumber);
            this.m_groupBoxLargeScale.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelRight);
            this.m_groupBoxLargeScale.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelBottom);
            this.m_groupBoxLargeScale.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelLeft);
            this.m_groupBoxLargeScale.Controls.Add(this.m_comboBoxSheetType);
            this.m_groupBoxLargeScale.Controls.Add(this.m_labelLargeScaleSheetType);
            this.m_groupBoxLargeScale.Location = new System.Drawing.Point(392, 181);
            this.m_groupBoxLargeScale.Name = "m_groupBoxLargeScale";
            this.m_groupBoxLargeScale.Size = new System.Drawing.Size(376, 208);
            this.m_groupBoxLargeScale.TabIndex = 4;
            this.m_groupBoxLargeScale.TabStop = false;
            this.m_groupBoxLargeScale.Text = "大比例尺图幅";
            // 
            // m_comboBoxLargeScaleCoordSysType
            // 
            this.m_comboBoxLargeScaleCoordSysType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLargeScaleCoordSysType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxLargeScaleCoordSysType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLargeScaleCoordSysType.FormattingEnabled = true;
            this.m_comboBoxLargeScaleCoordSysType.Location = new System.Drawing.Point(133, 154);
            this.m_comboBoxLargeScaleCoordSysType.Name = "m_comboBoxLargeScaleCoordSysType";
            this.m_comboBoxLargeScaleCoordSysType.Size = new System.Drawing.Size(237, 20);
            this.m_comboBoxLargeScaleCoordSysType.TabIndex = 11;
            this.m_comboBoxLargeScaleCoordSysType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLargeScaleCoordSysType_SelectedIndexChanged);
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.Location = new System.Drawing.Point(134, 127);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxTop.TabIndex = 9;
            this.m_textBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0D;
            this.m_textBoxTop.TextChanged += new System.EventHandler(this.m_textBoxTop_TextChanged);
            // 
            // m_labelPrjCoordSys
            // 
            this.m_labelPrjCoordSys.AutoSize = true;
            this.m_labelPrjCoordSys.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrjCoordSys.Location = new System.Drawing.Point(6, 157);
            this.m_labelPrjCoordSys.Name = "m_labelPrjCoordSys";
            this.m_labelPrjCoordSys.Size = new System.Drawing.Size(59, 12);
            this.m_labelPrjCoordSys.TabIndex = 10;
            this.m_labelPrjCoordSys.Text = "坐标系统:";
            // 
            // m_labelZoneNumber
            // 
            this.m_labelZoneNumber.AutoSize = true;
            this.m_labelZoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZoneNumber.Location = new System.Drawing.Point(6, 184);
            this.m_labelZoneNumber.Name = "m_labelZoneNumber";
            this.m_labelZoneNumber.Size = new System.Drawing.Size(35, 12);
            this.m_labelZoneNumber.TabIndex = 12;
            this.m_labelZoneNumber.Text = "带号:";
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(6, 130);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(95, 12);
            this.m_labelTop.TabIndex = 8;
            this.m_labelTop.Text = "纵向终止公里数:";
            // 
            // m_textBoxZoneNumber
            // 
            this.m_textBoxZoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxZoneNumber.DecimalDigits = 22;
            this.m_textBoxZoneNumber.Location = new System.Drawing.Point(134, 180);
            this.m_textBoxZoneNumber.Name = "m_textBoxZoneNumber";
            this.m_textBoxZoneNumber.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxZoneNumber.TabIndex = 13;
            this.m_textBoxZoneNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZoneNumber.Value = 0D;
            this.m_textBoxZoneNumber.TextChanged += new System.EventHandler(this.m_textBoxZoneNumber_TextChanged);
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.Location = new System.Drawing.Point(134, 73);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxRight.TabIndex = 7;
            this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0D;
            this.m_textBoxRight.TextChanged += new System.EventHandler(this.m_textBoxRight_TextChanged);
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(6, 76);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(95, 12);
            this.m_labelRight.TabIndex = 6;
            this.m_labelRight.Text = "横向终止公里数:";
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.Location = new System.Drawing.Point(134, 100);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxBottom.TabIndex = 5;
            this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0D;
            this.m_textBoxBottom.TextChanged += new System.EventHandler(this.m_textBoxBottom_TextChanged);
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(6, 103);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(95, 12);
            this.m_labelBottom.TabIndex = 4;
            this.m_labelBottom.Text = "纵向起始公里数:";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.Location = new System.Drawing.Point(134, 46);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxLeft.TabIndex = 3;
            this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0D;
            this.m_textBoxLeft.TextChanged += new System.EventHandler(this.m_textBoxLeft_TextChanged);
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(6, 49);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(95, 12);
            this.m_labelLeft.TabIndex = 2;
            this.m_labelLeft.Text = "横向起始公里数:";
            // 
            // m_comboBoxSheetType
            // 
            this.m_comboBoxSheetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSheetType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSheetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSheetType.FormattingEnabled = true;
            this.m_comboBoxSheetType.Location = new System.Drawing.Point(134, 20);
            this.m_comboBoxSheetType.Name = "m_comboBoxSheetType";
            this.m_comboBoxSheetType.Size = new System.Drawing.Size(236, 20);
            this.m_comboBoxSheetType.TabIndex = 1;
            this.m_comboBoxSheetType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSheetType_SelectedIndexChanged);
            // 
            // m_labelLargeScaleSheetType
            // 
            this.m_labelLargeScaleSheetType.AutoSize = true;
            this.m_labelLargeScaleSheetType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLargeScaleSheetType.Location = new System.Drawing.Point(6, 23);
            this.m_labelLargeScaleSheetType.Name = "m_labelLargeScaleSheetType";
            this.m_labelLargeScaleSheetType.Size = new System.Drawing.Size(59, 12);
            this.m_labelLargeScaleSheetType.TabIndex = 0;
            this.m_labelLargeScaleSheetType.Text = "分幅类型:";
            // 
            // m_labelStandardType
            // 
            this.m_labelStandardType.AutoSize = true;
            this.m_labelStandardType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStandardType.Location = new System.Drawing.Point(14, 11);
            this.m_labelStandardType.Name = "m_labelStandardType";
            this.m_labelStandardType.Size = new System.Drawing.Size(83, 12);
            this.m_labelStandardType.TabIndex = 0;
            this.m_labelStandardType.Text = "图幅标准类型:";
            // 
            // m_groupBoxExplain
            // 
            this.m_groupBoxExplain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxExplain.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxExplain.Controls.Add(this.m_textBoxExplain);
            this.m_groupBoxExplain.Location = new System.Drawing.Point(6, 36);
            this.m_groupBoxExplain.Name = "m_groupBoxExplain";
            this.m_groupBoxExplain.Size = new System.Drawing.Size(758, 134);
            this.m_groupBoxExplain.TabIndex = 2;
            this.m_groupBoxExplain.TabStop = false;
            this.m_groupBoxExplain.Text = "各种比例尺图幅大小与标准图幅编号格式说明";
            // 
            // m_textBoxExplain
            // 
            this.m_textBoxExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxExplain.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_textBoxExplain.HideSelection = false;
            this.m_textBoxExplain.Location = new System.Drawing.Point(6, 20);
            this.m_textBoxExplain.Multiline = true;
            this.m_textBoxExplain.Name = "m_textBoxExplain";
            this.m_textBoxExplain.ReadOnly = true;
            this.m_textBoxExplain.Size = new System.Drawing.Size(746, 108);
            this.m_textBoxExplain.TabIndex = 0;
            // 
            // m_groupBoxOutput
            // 
            this.m_groupBoxOutput.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOutput.Controls.Add(this.m_textBoxDatasetName);
            this.m_groupBoxOutput.Controls.Add(this.uiLabel1);
            this.m_groupBoxOutput.Controls.Add(this.m_labelDataset);
            this.m_groupBoxOutput.Controls.Add(this.m_buttonSetPrjCoordSys);
            this.m_groupBoxOutput.Controls.Add(this.m_comboBoxDesDatasource);
            this.m_groupBoxOutput.Controls.Add(this.m_labelDesDatasource);
            this.m_groupBoxOutput.Location = new System.Drawing.Point(392, 395);
            this.m_groupBoxOutput.Name = "m_groupBoxOutput";
            this.m_groupBoxOutput.Size = new System.Drawing.Size(375, 110);
            this.m_groupBoxOutput.TabIndex = 5;
            this.m_groupBoxOutput.TabStop = false;
            this.m_groupBoxOutput.Text = "输出结果";
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(134, 48);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxDatasetName.TabIndex = 12;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(6, 80);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(47, 12);
            this.uiLabel1.TabIndex = 2;
            this.uiLabel1.Text = "坐标系:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_buttonSetPrjCoordSys
            // 
            this.m_buttonSetPrjCoordSys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetPrjCoordSys.Enabled = false;
            this.m_buttonSetPrjCoordSys.Location = new System.Drawing.Point(134, 75);
            this.m_buttonSetPrjCoordSys.Name = "m_buttonSetPrjCoordSys";
            this.m_buttonSetPrjCoordSys.Size = new System.Drawing.Size(235, 23);
            this.m_buttonSetPrjCoordSys.TabIndex = 11;
            this.m_buttonSetPrjCoordSys.Text = "设置投影坐标系...";
            this.m_buttonSetPrjCoordSys.UseVisualStyleBackColor = true;
            this.m_buttonSetPrjCoordSys.Click += new System.EventHandler(this.m_buttonSetPrjCoordSys_Click);
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(134, 20);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(236, 22);
            this.m_comboBoxDesDatasource.TabIndex = 1;
            this.m_comboBoxDesDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDesDatasource_SelectedIndexChanged);
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDesDatasource.TabIndex = 0;
            this.m_labelDesDatasource.Text = "数据源:";
            // 
            // m_textBoxStandardType
            // 
            this.m_textBoxStandardType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStandardType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_textBoxStandardType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_textBoxStandardType.Location = new System.Drawing.Point(103, 11);
            this.m_textBoxStandardType.Name = "m_textBoxStandardType";
            this.m_textBoxStandardType.ReadOnly = true;
            this.m_textBoxStandardType.Size = new System.Drawing.Size(143, 14);
            this.m_textBoxStandardType.TabIndex = 1;
            this.m_textBoxStandardType.Text = "GB/T 20257";
            // 
            // m_groupBoxMarginStyle
            // 
            this.m_groupBoxMarginStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarginStyle.Controls.Add(this.m_comboBoxScaleType);
            this.m_groupBoxMarginStyle.Controls.Add(this.m_textBoxMarginName);
            this.m_groupBoxMarginStyle.Controls.Add(this.m_radioButtonMargiScale);
            this.m_groupBoxMarginStyle.Controls.Add(this.m_radioButtonMarginname);
            this.m_groupBoxMarginStyle.Location = new System.Drawing.Point(6, 181);
            this.m_groupBoxMarginStyle.Name = "m_groupBoxMarginStyle";
            this.m_groupBoxMarginStyle.Size = new System.Drawing.Size(376, 74);
            this.m_groupBoxMarginStyle.TabIndex = 3;
            this.m_groupBoxMarginStyle.TabStop = false;
            this.m_groupBoxMarginStyle.Text = "图幅生成方式";
            // 
            // m_comboBoxScaleType
            // 
            this.m_comboBoxScaleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxScaleType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxScaleType.FormattingEnabled = true;
            this.m_comboBoxScaleType.Location = new System.Drawing.Point(134, 47);
            this.m_comboBoxScaleType.Name = "m_comboBoxScaleType";
            this.m_comboBoxScaleType.Size = new System.Drawing.Size(236, 20);
            this.m_comboBoxScaleType.TabIndex = 3;
            this.m_comboBoxScaleType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxScaleType_SelectedIndexChanged);
            // 
            // m_textBoxMarginName
            // 
            this.m_textBoxMarginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMarginName.Location = new System.Drawing.Point(134, 20);
            this.m_textBoxMarginName.Name = "m_textBoxMarginName";
            this.m_textBoxMarginName.Size = new System.Drawing.Size(236, 21);
            this.m_textBoxMarginName.TabIndex = 1;
            this.m_textBoxMarginName.TextChanged += new System.EventHandler(this.m_textBoxMarginName_TextChanged);
            // 
            // m_radioButtonMargiScale
            // 
            this.m_radioButtonMargiScale.AutoSize = true;
            this.m_radioButtonMargiScale.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonMargiScale.Location = new System.Drawing.Point(6, 48);
            this.m_radioButtonMargiScale.Name = "m_radioButtonMargiScale";
            this.m_radioButtonMargiScale.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonMargiScale.TabIndex = 2;
            this.m_radioButtonMargiScale.TabStop = true;
            this.m_radioButtonMargiScale.Text = "指定比例尺:";
            this.m_radioButtonMargiScale.UseVisualStyleBackColor = false;
            this.m_radioButtonMargiScale.CheckedChanged += new System.EventHandler(this.m_radioButtonMargiScale_CheckedChanged);
            // 
            // m_radioButtonMarginname
            // 
            this.m_radioButtonMarginname.AutoSize = true;
            this.m_radioButtonMarginname.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonMarginname.Location = new System.Drawing.Point(6, 21);
            this.m_radioButtonMarginname.Name = "m_radioButtonMarginname";
            this.m_radioButtonMarginname.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonMarginname.TabIndex = 0;
            this.m_radioButtonMarginname.TabStop = true;
            this.m_radioButtonMarginname.Text = "指定图幅号:";
            this.m_radioButtonMarginname.UseVisualStyleBackColor = false;
            this.m_radioButtonMarginname.CheckedChanged += new System.EventHandler(this.m_radioButtonMarginname_CheckedChanged);
            // 
            // m_tabControlMargin
            // 
            this.m_tabControlMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlMargin.Controls.Add(this.m_tabPageBasic);
            this.m_tabControlMargin.Controls.Add(this.m_tabPageAdvanced);
            this.m_tabControlMargin.HotTrack = true;
            this.m_tabControlMargin.Location = new System.Drawing.Point(3, 3);
            this.m_tabControlMargin.Name = "m_tabControlMargin";
            this.m_tabControlMargin.SelectedIndex = 0;
            this.m_tabControlMargin.Size = new System.Drawing.Size(779, 546);
            this.m_tabControlMargin.TabIndex = 0;
            this.m_tabControlMargin.SelectedIndexChanged += new System.EventHandler(this.m_tabControlMargin_SelectedIndexChanged);
            // 
            // _FormStandardMargin
            // 
            this.AcceptButton = this.m_buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(783, 590);
            this.Controls.Add(this.m_tabControlMargin);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormStandardMargin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标准图幅图框";
            this.Load += new System.EventHandler(this._FormStandardMargin_Load);
            this.m_tabPageAdvanced.ResumeLayout(false);
            this.m_tabPageBasic.ResumeLayout(false);
            this.m_tabPageBasic.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentCount)).EndInit();
            this.m_groupBoxSheetBounds.ResumeLayout(false);
            this.m_groupBoxSheetBounds.PerformLayout();
            this.m_groupBoxLargeScale.ResumeLayout(false);
            this.m_groupBoxLargeScale.PerformLayout();
            this.m_groupBoxExplain.ResumeLayout(false);
            this.m_groupBoxExplain.PerformLayout();
            this.m_groupBoxOutput.ResumeLayout(false);
            this.m_groupBoxOutput.PerformLayout();
            this.m_groupBoxMarginStyle.ResumeLayout(false);
            this.m_groupBoxMarginStyle.PerformLayout();
            this.m_tabControlMargin.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private System.Windows.Forms.TabPage m_tabPageAdvanced;
        private SuperMap.Desktop.MarginLittleScaleControl2 m_marginLittleScaleControl;
        private System.Windows.Forms.TabPage m_tabPageBasic;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.NumericUpDown m_numericUpDownSegmentCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxInsideSpace;
        private SuperMap.Desktop.UI.UILabel m_labelInsideSpace;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOuterBoxLineWidth;
        private SuperMap.Desktop.UI.UILabel m_labelSegmentCount;
        private SuperMap.Desktop.UI.UILabel m_labelOuterBoxLineWidth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSheetBounds;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UILabel m_labellatitudeStart;
        private SuperMap.Desktop.UI.UILabel m_labelMarginWidth;
        private SuperMap.Desktop.UI.UILabel m_labellongitudeStart;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLargeScale;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLargeScaleCoordSysType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTop;
        private SuperMap.Desktop.UI.UILabel m_labelPrjCoordSys;
        private SuperMap.Desktop.UI.UILabel m_labelZoneNumber;
        private SuperMap.Desktop.UI.UILabel m_labelTop;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxZoneNumber;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRight;
        private SuperMap.Desktop.UI.UILabel m_labelRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottom;
        private SuperMap.Desktop.UI.UILabel m_labelBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeft;
        private SuperMap.Desktop.UI.UILabel m_labelLeft;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSheetType;
        private SuperMap.Desktop.UI.UILabel m_labelLargeScaleSheetType;
        private SuperMap.Desktop.UI.UILabel m_labelStandardType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxExplain;
        private SuperMap.Desktop.UI.UITextBox m_textBoxExplain;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOutput;
        private SuperMap.Desktop.UI.UILabel uiLabel1;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonSetPrjCoordSys;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDesDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDesDatasource;
        private SuperMap.Desktop.UI.UITextBox m_textBoxStandardType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarginStyle;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxScaleType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMarginName;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonMargiScale;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonMarginname;
        private SuperMap.Desktop.UI.UITabControl m_tabControlMargin;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxHeight;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxWidth;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxlatitude;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textboxlongitude;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDatasetName;
    }
}
