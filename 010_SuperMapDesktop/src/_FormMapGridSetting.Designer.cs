namespace SuperMap.Desktop
{
    partial class _FormMapGridSetting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormMapGridSetting));
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.m_groupBoxBasicSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.label4 = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGridType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonBorderStyle = new SuperMap.Desktop.UI.ButtonLineStyle();
            this.label2 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel2 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel1 = new SuperMap.Desktop.UI.UILabel();
            this.label8 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSeparatorX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSeparatorY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.label9 = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxGridSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxDegreeSeperateY = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_comboBoxFillGridType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonFillGridStyle = new SuperMap.Desktop.UI.ButtonLineStyle();
            this.label6 = new SuperMap.Desktop.UI.UILabel();
            this.label7 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDegreeSeperateX = new SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond();
            this.m_groupBoxLabelSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonLabelStyle = new SuperMap.Desktop.UI.ButtonTextStyle();
            this.label5 = new SuperMap.Desktop.UI.UILabel();
            this.label12 = new SuperMap.Desktop.UI.UILabel();
            this.label13 = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLabelTypeY = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxLabelTypeX = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxDivisionSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownMinorDivisionTicksCount = new System.Windows.Forms.NumericUpDown();
            this.m_checkBoxMinorDivisionTicks = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMajorDivisionTicks = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonMajorDivisionTicksStyle = new SuperMap.Desktop.UI.ButtonLineStyle();
            this.m_buttonMinorDivisionTicksStyle = new SuperMap.Desktop.UI.ButtonLineStyle();
            this.label14 = new SuperMap.Desktop.UI.UILabel();
            this.label3 = new SuperMap.Desktop.UI.UILabel();
            this.uiLabel3 = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).BeginInit();
            this.m_groupBoxBasicSettings.SuspendLayout();
            this.m_groupBoxGridSettings.SuspendLayout();
            this.m_groupBoxLabelSettings.SuspendLayout();
            this.m_groupBoxDivisionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMinorDivisionTicksCount)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(360, 495);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(70, 22);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(436, 495);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_pictureBoxPreview
            // 
            this.m_pictureBoxPreview.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxPreview.Image")));
            this.m_pictureBoxPreview.Location = new System.Drawing.Point(12, 32);
            this.m_pictureBoxPreview.Name = "m_pictureBoxPreview";
            this.m_pictureBoxPreview.Size = new System.Drawing.Size(180, 235);
            this.m_pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_pictureBoxPreview.TabIndex = 4;
            this.m_pictureBoxPreview.TabStop = false;
            // 
            // m_groupBoxBasicSettings
            // 
            this.m_groupBoxBasicSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBasicSettings.Controls.Add(this.label4);
            this.m_groupBoxBasicSettings.Controls.Add(this.m_comboBoxGridType);
            this.m_groupBoxBasicSettings.Controls.Add(this.m_buttonBorderStyle);
            this.m_groupBoxBasicSettings.Controls.Add(this.label2);
            this.m_groupBoxBasicSettings.Location = new System.Drawing.Point(203, 14);
            this.m_groupBoxBasicSettings.Name = "m_groupBoxBasicSettings";
            this.m_groupBoxBasicSettings.Size = new System.Drawing.Size(296, 77);
            this.m_groupBoxBasicSettings.TabIndex = 1;
            this.m_groupBoxBasicSettings.TabStop = false;
            this.m_groupBoxBasicSettings.Text = "BasicSettings";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(11, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "BorderStyle:";
            // 
            // m_comboBoxGridType
            // 
            this.m_comboBoxGridType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGridType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridType.FormattingEnabled = true;
            this.m_comboBoxGridType.Location = new System.Drawing.Point(132, 20);
            this.m_comboBoxGridType.Name = "m_comboBoxGridType";
            this.m_comboBoxGridType.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxGridType.TabIndex = 1;
            this.m_comboBoxGridType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGridType_SelectedIndexChanged);
            // 
            // m_buttonBorderStyle
            // 
            this.m_buttonBorderStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBorderStyle.Location = new System.Drawing.Point(132, 46);
            this.m_buttonBorderStyle.Name = "m_buttonBorderStyle";
            this.m_buttonBorderStyle.Size = new System.Drawing.Size(154, 23);
            this.m_buttonBorderStyle.TabIndex = 3;
            this.m_buttonBorderStyle.UseVisualStyleBackColor = true;
            this.m_buttonBorderStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonGeoStyleChangedEventHandler(this.m_buttonBorderStyle_StyleChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(11, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "GridType:";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel2.Location = new System.Drawing.Point(269, 105);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(11, 12);
            this.uiLabel2.TabIndex = 8;
            this.uiLabel2.Text = "m";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel1.Location = new System.Drawing.Point(269, 78);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(11, 12);
            this.uiLabel1.TabIndex = 5;
            this.uiLabel1.Text = "m";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(11, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "SeperateV:";
            // 
            // m_textBoxSeparatorX
            // 
            this.m_textBoxSeparatorX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSeparatorX.DecimalDigits = 22;
            this.m_textBoxSeparatorX.Location = new System.Drawing.Point(132, 75);
            this.m_textBoxSeparatorX.MaxValue = 20000000D;
            this.m_textBoxSeparatorX.MinValue = 0D;
            this.m_textBoxSeparatorX.Name = "m_textBoxSeparatorX";
            this.m_textBoxSeparatorX.RangeType = RangeType.BothClosed;
            this.m_textBoxSeparatorX.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxSeparatorX.TabIndex = 6;
            this.m_textBoxSeparatorX.Text = "50000";
            this.m_textBoxSeparatorX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSeparatorX.Value = 50000D;
            this.m_textBoxSeparatorX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSeparatorX_ValueChanged);
            // 
            // m_textBoxSeparatorY
            // 
            this.m_textBoxSeparatorY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSeparatorY.DecimalDigits = 22;
            this.m_textBoxSeparatorY.Location = new System.Drawing.Point(132, 102);
            this.m_textBoxSeparatorY.MaxValue = 20000000D;
            this.m_textBoxSeparatorY.MinValue = 0D;
            this.m_textBoxSeparatorY.Name = "m_textBoxSeparatorY";
            this.m_textBoxSeparatorY.RangeType = RangeType.BothClosed;
            this.m_textBoxSeparatorY.Size = new System.Drawing.Size(134, 21);
            this.m_textBoxSeparatorY.TabIndex = 7;
            this.m_textBoxSeparatorY.Text = "50000";
            this.m_textBoxSeparatorY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSeparatorY.Value = 50000D;
            this.m_textBoxSeparatorY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSeparatorY_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(11, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "SeperateX:";
            // 
            // m_groupBoxGridSettings
            // 
            this.m_groupBoxGridSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGridSettings.Controls.Add(this.m_textBoxDegreeSeperateY);
            this.m_groupBoxGridSettings.Controls.Add(this.m_comboBoxFillGridType);
            this.m_groupBoxGridSettings.Controls.Add(this.m_buttonFillGridStyle);
            this.m_groupBoxGridSettings.Controls.Add(this.label6);
            this.m_groupBoxGridSettings.Controls.Add(this.label7);
            this.m_groupBoxGridSettings.Controls.Add(this.uiLabel2);
            this.m_groupBoxGridSettings.Controls.Add(this.m_textBoxDegreeSeperateX);
            this.m_groupBoxGridSettings.Controls.Add(this.label8);
            this.m_groupBoxGridSettings.Controls.Add(this.m_textBoxSeparatorX);
            this.m_groupBoxGridSettings.Controls.Add(this.m_textBoxSeparatorY);
            this.m_groupBoxGridSettings.Controls.Add(this.label9);
            this.m_groupBoxGridSettings.Controls.Add(this.uiLabel1);
            this.m_groupBoxGridSettings.Location = new System.Drawing.Point(203, 97);
            this.m_groupBoxGridSettings.Name = "m_groupBoxGridSettings";
            this.m_groupBoxGridSettings.Size = new System.Drawing.Size(296, 132);
            this.m_groupBoxGridSettings.TabIndex = 2;
            this.m_groupBoxGridSettings.TabStop = false;
            this.m_groupBoxGridSettings.Text = "GridSettings";
            // 
            // m_textBoxDegreeSeperateY
            // 
            this.m_textBoxDegreeSeperateY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDegreeSeperateY.DoubleValue = 1D;
            this.m_textBoxDegreeSeperateY.Location = new System.Drawing.Point(132, 102);
            this.m_textBoxDegreeSeperateY.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textBoxDegreeSeperateY.Name = "m_textBoxDegreeSeperateY";
            this.m_textBoxDegreeSeperateY.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxDegreeSeperateY.TabIndex = 7;
            this.m_textBoxDegreeSeperateY.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textBoxDegreeSeperateY_DoubleValueChanged);
            // 
            // m_comboBoxFillGridType
            // 
            this.m_comboBoxFillGridType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillGridType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillGridType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFillGridType.FormattingEnabled = true;
            this.m_comboBoxFillGridType.Location = new System.Drawing.Point(132, 20);
            this.m_comboBoxFillGridType.Name = "m_comboBoxFillGridType";
            this.m_comboBoxFillGridType.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxFillGridType.TabIndex = 0;
            // 
            // m_buttonFillGridStyle
            // 
            this.m_buttonFillGridStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFillGridStyle.Location = new System.Drawing.Point(132, 46);
            this.m_buttonFillGridStyle.Name = "m_buttonFillGridStyle";
            this.m_buttonFillGridStyle.Size = new System.Drawing.Size(154, 23);
            this.m_buttonFillGridStyle.TabIndex = 2;
            this.m_buttonFillGridStyle.UseVisualStyleBackColor = true;
            this.m_buttonFillGridStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonGeoStyleChangedEventHandler(this.m_buttonFillGridStyle_StyleChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(11, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "GridLineStyle:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(11, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "GridLineType:";
            // 
            // m_textBoxDegreeSeperateX
            // 
            this.m_textBoxDegreeSeperateX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDegreeSeperateX.DoubleValue = 1D;
            this.m_textBoxDegreeSeperateX.Location = new System.Drawing.Point(132, 75);
            this.m_textBoxDegreeSeperateX.MinimumSize = new System.Drawing.Size(150, 21);
            this.m_textBoxDegreeSeperateX.Name = "m_textBoxDegreeSeperateX";
            this.m_textBoxDegreeSeperateX.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxDegreeSeperateX.TabIndex = 6;
            this.m_textBoxDegreeSeperateX.DoubleValueChanged += new System.EventHandler<System.EventArgs>(this.m_textBoxDegreeSeperateX_DoubleValueChanged);
            // 
            // m_groupBoxLabelSettings
            // 
            this.m_groupBoxLabelSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLabelSettings.Controls.Add(this.m_buttonLabelStyle);
            this.m_groupBoxLabelSettings.Controls.Add(this.label5);
            this.m_groupBoxLabelSettings.Controls.Add(this.label12);
            this.m_groupBoxLabelSettings.Controls.Add(this.label13);
            this.m_groupBoxLabelSettings.Controls.Add(this.m_comboBoxLabelTypeY);
            this.m_groupBoxLabelSettings.Controls.Add(this.m_comboBoxLabelTypeX);
            this.m_groupBoxLabelSettings.Location = new System.Drawing.Point(203, 267);
            this.m_groupBoxLabelSettings.Name = "m_groupBoxLabelSettings";
            this.m_groupBoxLabelSettings.Size = new System.Drawing.Size(296, 106);
            this.m_groupBoxLabelSettings.TabIndex = 4;
            this.m_groupBoxLabelSettings.TabStop = false;
            this.m_groupBoxLabelSettings.Text = "LabelSettings";
            this.m_groupBoxLabelSettings.Visible = false;
            // 
            // m_buttonLabelStyle
            // 
            this.m_buttonLabelStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_buttonLabelStyle.Location = new System.Drawing.Point(132, 20);
            this.m_buttonLabelStyle.Name = "m_buttonLabelStyle";
            this.m_buttonLabelStyle.Size = new System.Drawing.Size(154, 23);
            this.m_buttonLabelStyle.TabIndex = 3;
            this.m_buttonLabelStyle.Text = "AaBb";
            this.m_buttonLabelStyle.UseVisualStyleBackColor = true;
            this.m_buttonLabelStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonTextStyleChangedEventHandler(this.m_comboBoxLabelStyle_StyleChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(11, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "LabelStyle:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(11, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "VPosition";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(11, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "HPosition:";
            // 
            // m_comboBoxLabelTypeY
            // 
            this.m_comboBoxLabelTypeY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLabelTypeY.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLabelTypeY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLabelTypeY.FormattingEnabled = true;
            this.m_comboBoxLabelTypeY.Location = new System.Drawing.Point(132, 79);
            this.m_comboBoxLabelTypeY.Name = "m_comboBoxLabelTypeY";
            this.m_comboBoxLabelTypeY.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxLabelTypeY.TabIndex = 5;
            // 
            // m_comboBoxLabelTypeX
            // 
            this.m_comboBoxLabelTypeX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLabelTypeX.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLabelTypeX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLabelTypeX.FormattingEnabled = true;
            this.m_comboBoxLabelTypeX.Location = new System.Drawing.Point(132, 51);
            this.m_comboBoxLabelTypeX.Name = "m_comboBoxLabelTypeX";
            this.m_comboBoxLabelTypeX.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxLabelTypeX.TabIndex = 4;
            // 
            // m_groupBoxDivisionSettings
            // 
            this.m_groupBoxDivisionSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDivisionSettings.Controls.Add(this.m_numericUpDownMinorDivisionTicksCount);
            this.m_groupBoxDivisionSettings.Controls.Add(this.m_checkBoxMinorDivisionTicks);
            this.m_groupBoxDivisionSettings.Controls.Add(this.m_checkBoxMajorDivisionTicks);
            this.m_groupBoxDivisionSettings.Controls.Add(this.m_buttonMajorDivisionTicksStyle);
            this.m_groupBoxDivisionSettings.Controls.Add(this.m_buttonMinorDivisionTicksStyle);
            this.m_groupBoxDivisionSettings.Controls.Add(this.label14);
            this.m_groupBoxDivisionSettings.Location = new System.Drawing.Point(203, 379);
            this.m_groupBoxDivisionSettings.Name = "m_groupBoxDivisionSettings";
            this.m_groupBoxDivisionSettings.Size = new System.Drawing.Size(296, 106);
            this.m_groupBoxDivisionSettings.TabIndex = 5;
            this.m_groupBoxDivisionSettings.TabStop = false;
            this.m_groupBoxDivisionSettings.Text = "DivisionSettings";
            this.m_groupBoxDivisionSettings.Visible = false;
            // 
            // m_numericUpDownMinorDivisionTicksCount
            // 
            this.m_numericUpDownMinorDivisionTicksCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownMinorDivisionTicksCount.Location = new System.Drawing.Point(163, 78);
            this.m_numericUpDownMinorDivisionTicksCount.Name = "m_numericUpDownMinorDivisionTicksCount";
            this.m_numericUpDownMinorDivisionTicksCount.Size = new System.Drawing.Size(123, 21);
            this.m_numericUpDownMinorDivisionTicksCount.TabIndex = 5;
            // 
            // m_checkBoxMinorDivisionTicks
            // 
            this.m_checkBoxMinorDivisionTicks.AutoSize = true;
            this.m_checkBoxMinorDivisionTicks.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMinorDivisionTicks.Location = new System.Drawing.Point(13, 50);
            this.m_checkBoxMinorDivisionTicks.Name = "m_checkBoxMinorDivisionTicks";
            this.m_checkBoxMinorDivisionTicks.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxMinorDivisionTicks.TabIndex = 1;
            this.m_checkBoxMinorDivisionTicks.Text = "MinorDivision";
            this.m_checkBoxMinorDivisionTicks.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxMajorDivisionTicks
            // 
            this.m_checkBoxMajorDivisionTicks.AutoSize = true;
            this.m_checkBoxMajorDivisionTicks.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMajorDivisionTicks.Location = new System.Drawing.Point(13, 24);
            this.m_checkBoxMajorDivisionTicks.Name = "m_checkBoxMajorDivisionTicks";
            this.m_checkBoxMajorDivisionTicks.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxMajorDivisionTicks.TabIndex = 0;
            this.m_checkBoxMajorDivisionTicks.Text = "MajorDivision";
            this.m_checkBoxMajorDivisionTicks.UseVisualStyleBackColor = true;
            // 
            // m_buttonMajorDivisionTicksStyle
            // 
            this.m_buttonMajorDivisionTicksStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMajorDivisionTicksStyle.Location = new System.Drawing.Point(163, 20);
            this.m_buttonMajorDivisionTicksStyle.Name = "m_buttonMajorDivisionTicksStyle";
            this.m_buttonMajorDivisionTicksStyle.Size = new System.Drawing.Size(123, 23);
            this.m_buttonMajorDivisionTicksStyle.TabIndex = 3;
            this.m_buttonMajorDivisionTicksStyle.UseVisualStyleBackColor = true;
            this.m_buttonMajorDivisionTicksStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonGeoStyleChangedEventHandler(this.m_buttonMajorDivisionTicksStyle_StyleChanged);
            // 
            // m_buttonMinorDivisionTicksStyle
            // 
            this.m_buttonMinorDivisionTicksStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMinorDivisionTicksStyle.Location = new System.Drawing.Point(163, 49);
            this.m_buttonMinorDivisionTicksStyle.Name = "m_buttonMinorDivisionTicksStyle";
            this.m_buttonMinorDivisionTicksStyle.Size = new System.Drawing.Size(123, 23);
            this.m_buttonMinorDivisionTicksStyle.TabIndex = 4;
            this.m_buttonMinorDivisionTicksStyle.UseVisualStyleBackColor = true;
            this.m_buttonMinorDivisionTicksStyle.StyleChanged += new SuperMap.Desktop.UI.ButtonGeoStyleChangedEventHandler(this.m_buttonMinorDivisionTicksStyle_StyleChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(11, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "MinorDivisionCount:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(18, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "View:";
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel3.ForeColor = System.Drawing.Color.Blue;
            this.uiLabel3.Location = new System.Drawing.Point(214, 242);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(95, 12);
            this.uiLabel3.TabIndex = 3;
            this.uiLabel3.Text = "OtherSettings>>";
            this.uiLabel3.Click += new System.EventHandler(this.uiLabel3_Click);
            this.uiLabel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiLabel3_MouseMove);
            // 
            // _FormMapGridSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(513, 527);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.m_groupBoxDivisionSettings);
            this.Controls.Add(this.m_groupBoxLabelSettings);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_groupBoxGridSettings);
            this.Controls.Add(this.m_groupBoxBasicSettings);
            this.Controls.Add(this.m_pictureBoxPreview);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 107);
            this.Name = "_FormMapGridSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapGridSettings";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).EndInit();
            this.m_groupBoxBasicSettings.ResumeLayout(false);
            this.m_groupBoxBasicSettings.PerformLayout();
            this.m_groupBoxGridSettings.ResumeLayout(false);
            this.m_groupBoxGridSettings.PerformLayout();
            this.m_groupBoxLabelSettings.ResumeLayout(false);
            this.m_groupBoxLabelSettings.PerformLayout();
            this.m_groupBoxDivisionSettings.ResumeLayout(false);
            this.m_groupBoxDivisionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMinorDivisionTicksCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.PictureBox m_pictureBoxPreview;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBasicSettings;
        private SuperMap.Desktop.UI.UILabel label2;
        private SuperMap.Desktop.UI.UILabel label4;
        private SuperMap.Desktop.UI.ButtonLineStyle m_buttonBorderStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxGridSettings;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFillGridType;
        private SuperMap.Desktop.UI.ButtonLineStyle m_buttonFillGridStyle;
        private SuperMap.Desktop.UI.UILabel label6;
        private SuperMap.Desktop.UI.UILabel label7;
        private SuperMap.Desktop.UI.UILabel label8;
        private SuperMap.Desktop.UI.UILabel label9;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSeparatorX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSeparatorY;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGridType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLabelSettings;
        private SuperMap.Desktop.UI.ButtonTextStyle m_buttonLabelStyle;
        private SuperMap.Desktop.UI.UILabel label5;
        private SuperMap.Desktop.UI.UILabel label12;
        private SuperMap.Desktop.UI.UILabel label13;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLabelTypeY;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLabelTypeX;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxDivisionSettings;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMinorDivisionTicks;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMajorDivisionTicks;
        private SuperMap.Desktop.UI.ButtonLineStyle m_buttonMajorDivisionTicksStyle;
        private SuperMap.Desktop.UI.ButtonLineStyle m_buttonMinorDivisionTicksStyle;
        private SuperMap.Desktop.UI.UILabel label14;
        private System.Windows.Forms.NumericUpDown m_numericUpDownMinorDivisionTicksCount;
        private SuperMap.Desktop.UI.UILabel label3;
        private SuperMap.Desktop.UI.UILabel uiLabel2;
        private SuperMap.Desktop.UI.UILabel uiLabel1;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxDegreeSeperateX;
        private SuperMap.Desktop.UI.TextBoxDegreeMinuteSecond m_textBoxDegreeSeperateY;
        private SuperMap.Desktop.UI.UILabel uiLabel3;
    }
}
