namespace SuperMap.Desktop
{
    partial class _ThemeLabelAdvanced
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
            this.m_labelRepeatInterval = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxCharLimited = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownMaxCount = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxOverLengthLabelMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelOverLengthLabelMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCharCount = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxWidthLimited = new SuperMap.Desktop.UI.UIGroupBox();
            this.label4 = new SuperMap.Desktop.UI.UILabel();
            this.label3 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMaxWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAlongLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxAlongLineCulture = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelAlongLineCulture = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxRepeat = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelMultipleOfFontHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxRepeatIntervalFixed = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelAlongLineSpaceRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRepeatInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxAlongLineDirection = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxAlongLineFixedAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_numericUpDownAlongLineSpaceRatio = new System.Windows.Forms.NumericUpDown();
            this.m_labelAlongLineDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxAlongLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupboxLimitedHeight = new SuperMap.Desktop.UI.UIGroupBox();
            this.label2 = new SuperMap.Desktop.UI.UILabel();
            this.label1 = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxTextExtentInflation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTextExtentUnitH = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTextExtentUnitW = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxExtentHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxExtentWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelExtentHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExtentWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxCharLimited.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxCount)).BeginInit();
            this.m_groupBoxWidthLimited.SuspendLayout();
            this.m_groupBoxAlongLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAlongLineSpaceRatio)).BeginInit();
            this.m_groupboxLimitedHeight.SuspendLayout();
            this.m_groupBoxTextExtentInflation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelRepeatInterval
            // 
            this.m_labelRepeatInterval.AutoSize = true;
            this.m_labelRepeatInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRepeatInterval.Location = new System.Drawing.Point(7, 100);
            this.m_labelRepeatInterval.Name = "m_labelRepeatInterval";
            this.m_labelRepeatInterval.Size = new System.Drawing.Size(95, 12);
            this.m_labelRepeatInterval.TabIndex = 7;
            this.m_labelRepeatInterval.Text = "RepeatInterval:";
            // 
            // m_groupBoxCharLimited
            // 
            this.m_groupBoxCharLimited.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCharLimited.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCharLimited.Controls.Add(this.m_numericUpDownMaxCount);
            this.m_groupBoxCharLimited.Controls.Add(this.m_comboBoxOverLengthLabelMode);
            this.m_groupBoxCharLimited.Controls.Add(this.m_labelOverLengthLabelMode);
            this.m_groupBoxCharLimited.Controls.Add(this.m_labelCharCount);
            this.m_groupBoxCharLimited.Location = new System.Drawing.Point(3, 183);
            this.m_groupBoxCharLimited.Name = "m_groupBoxCharLimited";
            this.m_groupBoxCharLimited.Size = new System.Drawing.Size(268, 73);
            this.m_groupBoxCharLimited.TabIndex = 1;
            this.m_groupBoxCharLimited.TabStop = false;
            this.m_groupBoxCharLimited.Text = "CharLimited";
            // 
            // m_numericUpDownMaxCount
            // 
            this.m_numericUpDownMaxCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownMaxCount.Location = new System.Drawing.Point(108, 43);
            this.m_numericUpDownMaxCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownMaxCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownMaxCount.Name = "m_numericUpDownMaxCount";
            this.m_numericUpDownMaxCount.Size = new System.Drawing.Size(154, 21);
            this.m_numericUpDownMaxCount.TabIndex = 3;
            this.m_numericUpDownMaxCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownMaxCount.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_comboBoxOverLengthLabelMode
            // 
            this.m_comboBoxOverLengthLabelMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOverLengthLabelMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxOverLengthLabelMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOverLengthLabelMode.FormattingEnabled = true;
            this.m_comboBoxOverLengthLabelMode.Location = new System.Drawing.Point(108, 17);
            this.m_comboBoxOverLengthLabelMode.Name = "m_comboBoxOverLengthLabelMode";
            this.m_comboBoxOverLengthLabelMode.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxOverLengthLabelMode.TabIndex = 1;
            this.m_comboBoxOverLengthLabelMode.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelOverLengthLabelMode
            // 
            this.m_labelOverLengthLabelMode.AutoSize = true;
            this.m_labelOverLengthLabelMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOverLengthLabelMode.Location = new System.Drawing.Point(7, 21);
            this.m_labelOverLengthLabelMode.Name = "m_labelOverLengthLabelMode";
            this.m_labelOverLengthLabelMode.Size = new System.Drawing.Size(95, 12);
            this.m_labelOverLengthLabelMode.TabIndex = 0;
            this.m_labelOverLengthLabelMode.Text = "OverLengthMode:";
            // 
            // m_labelCharCount
            // 
            this.m_labelCharCount.AutoSize = true;
            this.m_labelCharCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCharCount.Location = new System.Drawing.Point(7, 45);
            this.m_labelCharCount.Name = "m_labelCharCount";
            this.m_labelCharCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelCharCount.TabIndex = 2;
            this.m_labelCharCount.Text = "CharCount:";
            // 
            // m_groupBoxWidthLimited
            // 
            this.m_groupBoxWidthLimited.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxWidthLimited.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxWidthLimited.Controls.Add(this.label4);
            this.m_groupBoxWidthLimited.Controls.Add(this.label3);
            this.m_groupBoxWidthLimited.Controls.Add(this.m_textBoxMaxWidth);
            this.m_groupBoxWidthLimited.Controls.Add(this.m_textBoxMinWidth);
            this.m_groupBoxWidthLimited.Controls.Add(this.m_labelMinWidth);
            this.m_groupBoxWidthLimited.Controls.Add(this.m_labelMaxWidth);
            this.m_groupBoxWidthLimited.Location = new System.Drawing.Point(3, 342);
            this.m_groupBoxWidthLimited.Name = "m_groupBoxWidthLimited";
            this.m_groupBoxWidthLimited.Size = new System.Drawing.Size(268, 72);
            this.m_groupBoxWidthLimited.TabIndex = 3;
            this.m_groupBoxWidthLimited.TabStop = false;
            this.m_groupBoxWidthLimited.Text = "WidthLimited";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(232, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "0.1mm";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(232, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "0.1mm";
            // 
            // m_textBoxMaxWidth
            // 
            this.m_textBoxMaxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxWidth.DecimalDigits = 4;
            this.m_textBoxMaxWidth.Location = new System.Drawing.Point(108, 15);
            this.m_textBoxMaxWidth.MaxValue = 2147483647;
            this.m_textBoxMaxWidth.MinValue = -2147483648;
            this.m_textBoxMaxWidth.Name = "m_textBoxMaxWidth";
            this.m_textBoxMaxWidth.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxMaxWidth.TabIndex = 1;
            this.m_textBoxMaxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxWidth.Value = 0;
            this.m_textBoxMaxWidth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMaxWidth.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_textBoxMaxWidth.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_textBoxMinWidth
            // 
            this.m_textBoxMinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinWidth.DecimalDigits = 4;
            this.m_textBoxMinWidth.Location = new System.Drawing.Point(108, 42);
            this.m_textBoxMinWidth.MaxValue = 2147483647;
            this.m_textBoxMinWidth.MinValue = -2147483648;
            this.m_textBoxMinWidth.Name = "m_textBoxMinWidth";
            this.m_textBoxMinWidth.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxMinWidth.TabIndex = 3;
            this.m_textBoxMinWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinWidth.Value = 0;
            this.m_textBoxMinWidth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMinWidth.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_textBoxMinWidth.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_labelMinWidth
            // 
            this.m_labelMinWidth.AutoSize = true;
            this.m_labelMinWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinWidth.Location = new System.Drawing.Point(7, 45);
            this.m_labelMinWidth.Name = "m_labelMinWidth";
            this.m_labelMinWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinWidth.TabIndex = 2;
            this.m_labelMinWidth.Text = "MinWidth:";
            // 
            // m_labelMaxWidth
            // 
            this.m_labelMaxWidth.AutoSize = true;
            this.m_labelMaxWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxWidth.Location = new System.Drawing.Point(7, 19);
            this.m_labelMaxWidth.Name = "m_labelMaxWidth";
            this.m_labelMaxWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxWidth.TabIndex = 0;
            this.m_labelMaxWidth.Text = "MaxWidth:";
            // 
            // m_groupBoxAlongLine
            // 
            this.m_groupBoxAlongLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxAlongLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAlongLine.Controls.Add(this.m_comboBoxAlongLineCulture);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelAlongLineCulture);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelUnit);
            this.m_groupBoxAlongLine.Controls.Add(this.m_checkBoxRepeat);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelMultipleOfFontHeight);
            this.m_groupBoxAlongLine.Controls.Add(this.m_checkBoxRepeatIntervalFixed);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelAlongLineSpaceRatio);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelRepeatInterval);
            this.m_groupBoxAlongLine.Controls.Add(this.m_textBoxRepeatInterval);
            this.m_groupBoxAlongLine.Controls.Add(this.m_comboBoxAlongLineDirection);
            this.m_groupBoxAlongLine.Controls.Add(this.m_checkBoxAlongLineFixedAngle);
            this.m_groupBoxAlongLine.Controls.Add(this.m_numericUpDownAlongLineSpaceRatio);
            this.m_groupBoxAlongLine.Controls.Add(this.m_labelAlongLineDirection);
            this.m_groupBoxAlongLine.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxAlongLine.Name = "m_groupBoxAlongLine";
            this.m_groupBoxAlongLine.Size = new System.Drawing.Size(268, 174);
            this.m_groupBoxAlongLine.TabIndex = 0;
            this.m_groupBoxAlongLine.TabStop = false;
            // 
            // m_comboBoxAlongLineCulture
            // 
            this.m_comboBoxAlongLineCulture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAlongLineCulture.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAlongLineCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlongLineCulture.FormattingEnabled = true;
            this.m_comboBoxAlongLineCulture.Location = new System.Drawing.Point(108, 123);
            this.m_comboBoxAlongLineCulture.Name = "m_comboBoxAlongLineCulture";
            this.m_comboBoxAlongLineCulture.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxAlongLineCulture.TabIndex = 11;
            this.m_comboBoxAlongLineCulture.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelAlongLineCulture
            // 
            this.m_labelAlongLineCulture.AutoSize = true;
            this.m_labelAlongLineCulture.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlongLineCulture.Location = new System.Drawing.Point(7, 126);
            this.m_labelAlongLineCulture.Name = "m_labelAlongLineCulture";
            this.m_labelAlongLineCulture.Size = new System.Drawing.Size(53, 12);
            this.m_labelAlongLineCulture.TabIndex = 10;
            this.m_labelAlongLineCulture.Text = "Culture:";
            // 
            // m_labelUnit
            // 
            this.m_labelUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUnit.AutoSize = true;
            this.m_labelUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnit.Location = new System.Drawing.Point(211, 99);
            this.m_labelUnit.Name = "m_labelUnit";
            this.m_labelUnit.Size = new System.Drawing.Size(29, 12);
            this.m_labelUnit.TabIndex = 9;
            this.m_labelUnit.Text = "象素";
            // 
            // m_checkBoxRepeat
            // 
            this.m_checkBoxRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxRepeat.AutoSize = true;
            this.m_checkBoxRepeat.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRepeat.Location = new System.Drawing.Point(108, 23);
            this.m_checkBoxRepeat.Name = "m_checkBoxRepeat";
            this.m_checkBoxRepeat.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxRepeat.TabIndex = 1;
            this.m_checkBoxRepeat.Text = "Repeat";
            this.m_checkBoxRepeat.UseVisualStyleBackColor = true;
            this.m_checkBoxRepeat.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelMultipleOfFontHeight
            // 
            this.m_labelMultipleOfFontHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMultipleOfFontHeight.AutoSize = true;
            this.m_labelMultipleOfFontHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMultipleOfFontHeight.Location = new System.Drawing.Point(232, 73);
            this.m_labelMultipleOfFontHeight.Name = "m_labelMultipleOfFontHeight";
            this.m_labelMultipleOfFontHeight.Size = new System.Drawing.Size(35, 12);
            this.m_labelMultipleOfFontHeight.TabIndex = 6;
            this.m_labelMultipleOfFontHeight.Text = "mtple";
            // 
            // m_checkBoxRepeatIntervalFixed
            // 
            this.m_checkBoxRepeatIntervalFixed.AutoSize = true;
            this.m_checkBoxRepeatIntervalFixed.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRepeatIntervalFixed.Location = new System.Drawing.Point(9, 149);
            this.m_checkBoxRepeatIntervalFixed.Name = "m_checkBoxRepeatIntervalFixed";
            this.m_checkBoxRepeatIntervalFixed.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxRepeatIntervalFixed.TabIndex = 12;
            this.m_checkBoxRepeatIntervalFixed.Text = "RepeatIntervalFixed";
            this.m_checkBoxRepeatIntervalFixed.UseVisualStyleBackColor = true;
            this.m_checkBoxRepeatIntervalFixed.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelAlongLineSpaceRatio
            // 
            this.m_labelAlongLineSpaceRatio.AutoSize = true;
            this.m_labelAlongLineSpaceRatio.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlongLineSpaceRatio.Location = new System.Drawing.Point(7, 73);
            this.m_labelAlongLineSpaceRatio.Name = "m_labelAlongLineSpaceRatio";
            this.m_labelAlongLineSpaceRatio.Size = new System.Drawing.Size(71, 12);
            this.m_labelAlongLineSpaceRatio.TabIndex = 4;
            this.m_labelAlongLineSpaceRatio.Text = "SpaceRatio:";
            // 
            // m_textBoxRepeatInterval
            // 
            this.m_textBoxRepeatInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRepeatInterval.DecimalDigits = 4;
            this.m_textBoxRepeatInterval.Location = new System.Drawing.Point(108, 96);
            this.m_textBoxRepeatInterval.Name = "m_textBoxRepeatInterval";
            this.m_textBoxRepeatInterval.Size = new System.Drawing.Size(154, 21);
            this.m_textBoxRepeatInterval.TabIndex = 8;
            this.m_textBoxRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRepeatInterval.Value = 0;
            // 
            // m_comboBoxAlongLineDirection
            // 
            this.m_comboBoxAlongLineDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAlongLineDirection.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAlongLineDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlongLineDirection.FormattingEnabled = true;
            this.m_comboBoxAlongLineDirection.Location = new System.Drawing.Point(108, 44);
            this.m_comboBoxAlongLineDirection.Name = "m_comboBoxAlongLineDirection";
            this.m_comboBoxAlongLineDirection.Size = new System.Drawing.Size(154, 20);
            this.m_comboBoxAlongLineDirection.TabIndex = 3;
            this.m_comboBoxAlongLineDirection.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_checkBoxAlongLineFixedAngle
            // 
            this.m_checkBoxAlongLineFixedAngle.AutoSize = true;
            this.m_checkBoxAlongLineFixedAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAlongLineFixedAngle.Location = new System.Drawing.Point(9, 23);
            this.m_checkBoxAlongLineFixedAngle.Name = "m_checkBoxAlongLineFixedAngle";
            this.m_checkBoxAlongLineFixedAngle.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxAlongLineFixedAngle.TabIndex = 0;
            this.m_checkBoxAlongLineFixedAngle.Text = "FixedAngle";
            this.m_checkBoxAlongLineFixedAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxAlongLineFixedAngle.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_numericUpDownAlongLineSpaceRatio
            // 
            this.m_numericUpDownAlongLineSpaceRatio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownAlongLineSpaceRatio.DecimalPlaces = 1;
            this.m_numericUpDownAlongLineSpaceRatio.Location = new System.Drawing.Point(108, 69);
            this.m_numericUpDownAlongLineSpaceRatio.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.m_numericUpDownAlongLineSpaceRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownAlongLineSpaceRatio.Name = "m_numericUpDownAlongLineSpaceRatio";
            this.m_numericUpDownAlongLineSpaceRatio.Size = new System.Drawing.Size(118, 21);
            this.m_numericUpDownAlongLineSpaceRatio.TabIndex = 5;
            this.m_numericUpDownAlongLineSpaceRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_labelAlongLineDirection
            // 
            this.m_labelAlongLineDirection.AutoSize = true;
            this.m_labelAlongLineDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlongLineDirection.Location = new System.Drawing.Point(7, 47);
            this.m_labelAlongLineDirection.Name = "m_labelAlongLineDirection";
            this.m_labelAlongLineDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelAlongLineDirection.TabIndex = 2;
            this.m_labelAlongLineDirection.Text = "Direction:";
            // 
            // m_checkBoxAlongLine
            // 
            this.m_checkBoxAlongLine.AutoSize = true;
            this.m_checkBoxAlongLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAlongLine.Location = new System.Drawing.Point(12, 3);
            this.m_checkBoxAlongLine.Name = "m_checkBoxAlongLine";
            this.m_checkBoxAlongLine.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxAlongLine.TabIndex = 0;
            this.m_checkBoxAlongLine.Text = "AlongLineLabel";
            this.m_checkBoxAlongLine.UseVisualStyleBackColor = true;
            this.m_checkBoxAlongLine.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_groupboxLimitedHeight
            // 
            this.m_groupboxLimitedHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupboxLimitedHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_groupboxLimitedHeight.Controls.Add(this.label2);
            this.m_groupboxLimitedHeight.Controls.Add(this.label1);
            this.m_groupboxLimitedHeight.Controls.Add(this.m_textBoxMaxHeight);
            this.m_groupboxLimitedHeight.Controls.Add(this.m_labelMaxHeight);
            this.m_groupboxLimitedHeight.Controls.Add(this.m_labelMinHeight);
            this.m_groupboxLimitedHeight.Controls.Add(this.m_textBoxMinHeight);
            this.m_groupboxLimitedHeight.Location = new System.Drawing.Point(3, 262);
            this.m_groupboxLimitedHeight.Name = "m_groupboxLimitedHeight";
            this.m_groupboxLimitedHeight.Size = new System.Drawing.Size(268, 74);
            this.m_groupboxLimitedHeight.TabIndex = 2;
            this.m_groupboxLimitedHeight.TabStop = false;
            this.m_groupboxLimitedHeight.Text = "LimitedHeight";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(232, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "0.1mm";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(232, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "0.1mm";
            // 
            // m_textBoxMaxHeight
            // 
            this.m_textBoxMaxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxHeight.DecimalDigits = 4;
            this.m_textBoxMaxHeight.Location = new System.Drawing.Point(108, 19);
            this.m_textBoxMaxHeight.MaxValue = 2147483647;
            this.m_textBoxMaxHeight.MinValue = 0;
            this.m_textBoxMaxHeight.Name = "m_textBoxMaxHeight";
            this.m_textBoxMaxHeight.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxMaxHeight.TabIndex = 1;
            this.m_textBoxMaxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxHeight.Value = 0;
            this.m_textBoxMaxHeight.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMaxHeight.ShowErrorTip = true;
            this.m_textBoxMaxHeight.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_textBoxMaxHeight.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_labelMaxHeight
            // 
            this.m_labelMaxHeight.AutoSize = true;
            this.m_labelMaxHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxHeight.Location = new System.Drawing.Point(7, 22);
            this.m_labelMaxHeight.Name = "m_labelMaxHeight";
            this.m_labelMaxHeight.Size = new System.Drawing.Size(65, 12);
            this.m_labelMaxHeight.TabIndex = 0;
            this.m_labelMaxHeight.Text = "MaxHeight:";
            // 
            // m_labelMinHeight
            // 
            this.m_labelMinHeight.AutoSize = true;
            this.m_labelMinHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinHeight.Location = new System.Drawing.Point(7, 48);
            this.m_labelMinHeight.Name = "m_labelMinHeight";
            this.m_labelMinHeight.Size = new System.Drawing.Size(65, 12);
            this.m_labelMinHeight.TabIndex = 2;
            this.m_labelMinHeight.Text = "MinHeight:";
            // 
            // m_textBoxMinHeight
            // 
            this.m_textBoxMinHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinHeight.DecimalDigits = 4;
            this.m_textBoxMinHeight.Location = new System.Drawing.Point(108, 45);
            this.m_textBoxMinHeight.MaxValue = 2147483647;
            this.m_textBoxMinHeight.MinValue = 0;
            this.m_textBoxMinHeight.Name = "m_textBoxMinHeight";
            this.m_textBoxMinHeight.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxMinHeight.TabIndex = 3;
            this.m_textBoxMinHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinHeight.Value = 0;
            this.m_textBoxMinHeight.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMinHeight.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_textBoxMinHeight.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_groupBoxTextExtentInflation
            // 
            this.m_groupBoxTextExtentInflation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextExtentInflation.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_labelTextExtentUnitH);
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_labelTextExtentUnitW);
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_numericTextBoxExtentHeight);
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_numericTextBoxExtentWidth);
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_labelExtentHeight);
            this.m_groupBoxTextExtentInflation.Controls.Add(this.m_labelExtentWidth);
            this.m_groupBoxTextExtentInflation.Location = new System.Drawing.Point(3, 420);
            this.m_groupBoxTextExtentInflation.Name = "m_groupBoxTextExtentInflation";
            this.m_groupBoxTextExtentInflation.Size = new System.Drawing.Size(268, 74);
            this.m_groupBoxTextExtentInflation.TabIndex = 4;
            this.m_groupBoxTextExtentInflation.TabStop = false;
            this.m_groupBoxTextExtentInflation.Text = "TextExtentInflation";
            // 
            // m_labelTextExtentUnitH
            // 
            this.m_labelTextExtentUnitH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTextExtentUnitH.AutoSize = true;
            this.m_labelTextExtentUnitH.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextExtentUnitH.Location = new System.Drawing.Point(232, 47);
            this.m_labelTextExtentUnitH.Name = "m_labelTextExtentUnitH";
            this.m_labelTextExtentUnitH.Size = new System.Drawing.Size(35, 12);
            this.m_labelTextExtentUnitH.TabIndex = 7;
            this.m_labelTextExtentUnitH.Text = "0.1mm";
            // 
            // m_labelTextExtentUnitW
            // 
            this.m_labelTextExtentUnitW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTextExtentUnitW.AutoSize = true;
            this.m_labelTextExtentUnitW.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextExtentUnitW.Location = new System.Drawing.Point(232, 22);
            this.m_labelTextExtentUnitW.Name = "m_labelTextExtentUnitW";
            this.m_labelTextExtentUnitW.Size = new System.Drawing.Size(35, 12);
            this.m_labelTextExtentUnitW.TabIndex = 6;
            this.m_labelTextExtentUnitW.Text = "0.1mm";
            // 
            // m_numericTextBoxExtentHeight
            // 
            this.m_numericTextBoxExtentHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxExtentHeight.DecimalDigits = 4;
            this.m_numericTextBoxExtentHeight.Location = new System.Drawing.Point(108, 45);
            this.m_numericTextBoxExtentHeight.Name = "m_numericTextBoxExtentHeight";
            this.m_numericTextBoxExtentHeight.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxExtentHeight.TabIndex = 3;
            this.m_numericTextBoxExtentHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxExtentHeight.Value = 0;
            this.m_numericTextBoxExtentHeight.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_numericTextBoxExtentHeight.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_numericTextBoxExtentWidth
            // 
            this.m_numericTextBoxExtentWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxExtentWidth.DecimalDigits = 4;
            this.m_numericTextBoxExtentWidth.Location = new System.Drawing.Point(108, 18);
            this.m_numericTextBoxExtentWidth.Name = "m_numericTextBoxExtentWidth";
            this.m_numericTextBoxExtentWidth.Size = new System.Drawing.Size(120, 21);
            this.m_numericTextBoxExtentWidth.TabIndex = 2;
            this.m_numericTextBoxExtentWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxExtentWidth.Value = 0;
            this.m_numericTextBoxExtentWidth.TextChanged += new System.EventHandler(this.HeightAndWidthValueChanged);
            this.m_numericTextBoxExtentWidth.LostFocus += new System.EventHandler(this.HeightAndWidthTextBoxLostFocus);
            // 
            // m_labelExtentHeight
            // 
            this.m_labelExtentHeight.AutoSize = true;
            this.m_labelExtentHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExtentHeight.Location = new System.Drawing.Point(7, 48);
            this.m_labelExtentHeight.Name = "m_labelExtentHeight";
            this.m_labelExtentHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelExtentHeight.TabIndex = 1;
            this.m_labelExtentHeight.Text = "Heitht:";
            // 
            // m_labelExtentWidth
            // 
            this.m_labelExtentWidth.AutoSize = true;
            this.m_labelExtentWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExtentWidth.Location = new System.Drawing.Point(7, 22);
            this.m_labelExtentWidth.Name = "m_labelExtentWidth";
            this.m_labelExtentWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelExtentWidth.TabIndex = 0;
            this.m_labelExtentWidth.Text = "Width:";
            // 
            // _ThemeLabelAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_checkBoxAlongLine);
            this.Controls.Add(this.m_groupBoxTextExtentInflation);
            this.Controls.Add(this.m_groupBoxCharLimited);
            this.Controls.Add(this.m_groupBoxWidthLimited);
            this.Controls.Add(this.m_groupBoxAlongLine);
            this.Controls.Add(this.m_groupboxLimitedHeight);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "_ThemeLabelAdvanced";
            this.Size = new System.Drawing.Size(274, 499);
            this.m_groupBoxCharLimited.ResumeLayout(false);
            this.m_groupBoxCharLimited.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxCount)).EndInit();
            this.m_groupBoxWidthLimited.ResumeLayout(false);
            this.m_groupBoxWidthLimited.PerformLayout();
            this.m_groupBoxAlongLine.ResumeLayout(false);
            this.m_groupBoxAlongLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAlongLineSpaceRatio)).EndInit();
            this.m_groupboxLimitedHeight.ResumeLayout(false);
            this.m_groupboxLimitedHeight.PerformLayout();
            this.m_groupBoxTextExtentInflation.ResumeLayout(false);
            this.m_groupBoxTextExtentInflation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SuperMap.Desktop.UI.UILabel m_labelRepeatInterval;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRepeatInterval;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxCharLimited;
        private SuperMap.Desktop.UI.UILabel m_labelCharCount;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxWidthLimited;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxWidth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinWidth;
        private SuperMap.Desktop.UI.UILabel m_labelMinWidth;
        private SuperMap.Desktop.UI.UILabel m_labelMaxWidth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAlongLine;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAlongLineDirection;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAlongLineFixedAngle;
        private SuperMap.Desktop.UI.UILabel m_labelAlongLineDirection;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAlongLine;
        private SuperMap.Desktop.UI.UIGroupBox m_groupboxLimitedHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxHeight;
        private SuperMap.Desktop.UI.UILabel m_labelMaxHeight;
        private SuperMap.Desktop.UI.UILabel m_labelMinHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinHeight;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOverLengthLabelMode;
        private SuperMap.Desktop.UI.UILabel m_labelOverLengthLabelMode;
        private System.Windows.Forms.NumericUpDown m_numericUpDownMaxCount;
        private SuperMap.Desktop.UI.UILabel m_labelAlongLineSpaceRatio;
        private System.Windows.Forms.NumericUpDown m_numericUpDownAlongLineSpaceRatio;
        private UI.UICheckBox m_checkBoxRepeatIntervalFixed;
        private UI.UIGroupBox m_groupBoxTextExtentInflation;
        private UI.TextBoxNumeric m_numericTextBoxExtentHeight;
        private UI.TextBoxNumeric m_numericTextBoxExtentWidth;
        private UI.UILabel m_labelExtentHeight;
        private UI.UILabel m_labelExtentWidth;
        private UI.UILabel label1;
        private UI.UILabel label4;
        private UI.UILabel label3;
        private UI.UILabel label2;
        private UI.UILabel m_labelMultipleOfFontHeight;
        private UI.UILabel m_labelUnit;
        private UI.UICheckBox m_checkBoxRepeat;
        private UI.UILabel m_labelTextExtentUnitH;
        private UI.UILabel m_labelTextExtentUnitW;
        private UI.UIComboBox m_comboBoxAlongLineCulture;
        private SuperMap.Desktop.UI.UILabel m_labelAlongLineCulture;
    }
}
