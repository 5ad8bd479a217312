namespace SuperMap.Desktop
{
    partial class _FormNewDatasetGrid
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
        private SuperMap.Desktop.UI.UILabel m_labelTop;
        private SuperMap.Desktop.UI.UILabel m_labelRight;
        private SuperMap.Desktop.UI.UILabel m_labelBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeft;
        private SuperMap.Desktop.UI.UILabel m_labelLeft;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxGridProperty;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UILabel m_labelRatio;
        private SuperMap.Desktop.UI.UILabel m_labelPixelFormat;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxtTop;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
        private SuperMap.Desktop.UI.ComboBoxPixelFormat m_comboBoxPixelFormat;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxRatio;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxValueInfo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNoValue;
        private SuperMap.Desktop.UI.UILabel m_labelMinValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxValue;
        private SuperMap.Desktop.UI.UILabel m_labelMaxValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinValue;
        private SuperMap.Desktop.UI.UILabel m_label1NoValue;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBaseInfo;
        private SuperMap.Desktop.UI.UILabel m_labelEndodeType;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEncodeType;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRatioY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRatioX;
        private SuperMap.Desktop.UI.UILabel m_labelRatioY;
        private SuperMap.Desktop.UI.UILabel m_labelRatioX;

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
            this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxtTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxGridProperty = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRatioY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRatioX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRatioY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRatioX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRatio = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelRatio = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPixelFormat = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
            this.m_textBoxName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxValueInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_label1NoValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxBaseInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelEndodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBounds.SuspendLayout();
            this.m_groupBoxGridProperty.SuspendLayout();
            this.m_groupBoxValueInfo.SuspendLayout();
            this.m_groupBoxBaseInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_labelTop);
            this.m_groupBoxBounds.Controls.Add(this.m_labelRight);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxtTop);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelLeft);
            this.m_groupBoxBounds.Location = new System.Drawing.Point(311, 126);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(291, 138);
            this.m_groupBoxBounds.TabIndex = 3;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "Bounds:";
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(8, 103);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelTop.TabIndex = 6;
            this.m_labelTop.Text = "Top:";
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(8, 76);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelRight.TabIndex = 4;
            this.m_labelRight.Text = "Right:";
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(8, 49);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottom.TabIndex = 2;
            this.m_labelBottom.Text = "Bottom:";
            // 
            // m_textBoxtTop
            // 
            this.m_textBoxtTop.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxtTop.DecimalDigits =22 ;
            this.m_textBoxtTop.Location = new System.Drawing.Point(100, 100);
            this.m_textBoxtTop.Name = "m_textBoxtTop";
            this.m_textBoxtTop.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxtTop.TabIndex = 7;
            this.m_textBoxtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxtTop.Value = 0D;
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxRight.DecimalDigits =22 ;
            this.m_textBoxRight.Location = new System.Drawing.Point(100, 73);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxRight.TabIndex = 5;
            this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0D;
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxBottom.DecimalDigits =22 ;
            this.m_textBoxBottom.Location = new System.Drawing.Point(100, 46);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxBottom.TabIndex = 3;
            this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0D;
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.m_textBoxLeft.DecimalDigits =22 ;
            this.m_textBoxLeft.Location = new System.Drawing.Point(100, 19);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxLeft.TabIndex = 1;
            this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0D;
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(8, 22);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeft.TabIndex = 0;
            this.m_labelLeft.Text = "Left:";
            // 
            // m_groupBoxGridProperty
            // 
            this.m_groupBoxGridProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGridProperty.Controls.Add(this.m_textBoxRatioY);
            this.m_groupBoxGridProperty.Controls.Add(this.m_label1NoValue);
            this.m_groupBoxGridProperty.Controls.Add(this.m_textBoxHeight);
            this.m_groupBoxGridProperty.Controls.Add(this.m_comboBoxPixelFormat);
            this.m_groupBoxGridProperty.Controls.Add(this.m_textBoxNoValue);
            this.m_groupBoxGridProperty.Controls.Add(this.m_textBoxRatioX);
            this.m_groupBoxGridProperty.Controls.Add(this.m_labelRatioY);
            this.m_groupBoxGridProperty.Controls.Add(this.m_textBoxWidth);
            this.m_groupBoxGridProperty.Controls.Add(this.m_labelRatioX);
            this.m_groupBoxGridProperty.Controls.Add(this.m_labelPixelFormat);
            this.m_groupBoxGridProperty.Controls.Add(this.m_labelWidth);
            this.m_groupBoxGridProperty.Controls.Add(this.m_labelHeight);
            this.m_groupBoxGridProperty.Location = new System.Drawing.Point(13, 126);
            this.m_groupBoxGridProperty.Name = "m_groupBoxGridProperty";
            this.m_groupBoxGridProperty.Size = new System.Drawing.Size(292, 185);
            this.m_groupBoxGridProperty.TabIndex = 1;
            this.m_groupBoxGridProperty.TabStop = false;
            this.m_groupBoxGridProperty.Text = "Propperty:";
            // 
            // m_textBoxRatioY
            // 
			this.m_textBoxRatioY.DecimalDigits =22 ;
            this.m_textBoxRatioY.Location = new System.Drawing.Point(102, 100);
            this.m_textBoxRatioY.Name = "m_textBoxRatioY";
            this.m_textBoxRatioY.Size = new System.Drawing.Size(184, 21);
            this.m_textBoxRatioY.TabIndex = 7;
            this.m_textBoxRatioY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRatioY.Value = 0D;
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxHeight.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxHeight.DecimalDigits =22 ;
            this.m_textBoxHeight.Location = new System.Drawing.Point(101, 127);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.ReadOnly = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxHeight.TabIndex = 9;
            this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeight.Value = 0D;
            // 
            // m_textBoxRatioX
            // 
			this.m_textBoxRatioX.DecimalDigits =22 ;
            this.m_textBoxRatioX.Location = new System.Drawing.Point(102, 73);
            this.m_textBoxRatioX.Name = "m_textBoxRatioX";
            this.m_textBoxRatioX.Size = new System.Drawing.Size(184, 21);
            this.m_textBoxRatioX.TabIndex = 5;
            this.m_textBoxRatioX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRatioX.Value = 0D;
            // 
            // m_labelRatioY
            // 
            this.m_labelRatioY.AutoSize = true;
            this.m_labelRatioY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRatioY.Location = new System.Drawing.Point(7, 103);
            this.m_labelRatioY.Name = "m_labelRatioY";
            this.m_labelRatioY.Size = new System.Drawing.Size(47, 12);
            this.m_labelRatioY.TabIndex = 6;
            this.m_labelRatioY.Text = "RatioY:";
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxWidth.DecimalDigits =22 ;
            this.m_textBoxWidth.Location = new System.Drawing.Point(101, 154);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxWidth.TabIndex = 11;
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxWidth.Value = 0D;
            // 
            // m_labelRatioX
            // 
            this.m_labelRatioX.AutoSize = true;
            this.m_labelRatioX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRatioX.Location = new System.Drawing.Point(7, 76);
            this.m_labelRatioX.Name = "m_labelRatioX";
            this.m_labelRatioX.Size = new System.Drawing.Size(47, 12);
            this.m_labelRatioX.TabIndex = 4;
            this.m_labelRatioX.Text = "RatioX:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(7, 157);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 10;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(7, 130);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 8;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_comboBoxRatio
            // 
            this.m_comboBoxRatio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_comboBoxRatio.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRatio.FormattingEnabled = true;
            this.m_comboBoxRatio.Location = new System.Drawing.Point(100, 19);
            this.m_comboBoxRatio.Name = "m_comboBoxRatio";
            this.m_comboBoxRatio.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxRatio.TabIndex = 1;
            // 
            // m_labelRatio
            // 
            this.m_labelRatio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_labelRatio.AutoSize = true;
            this.m_labelRatio.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRatio.Location = new System.Drawing.Point(7, 25);
            this.m_labelRatio.Name = "m_labelRatio";
            this.m_labelRatio.Size = new System.Drawing.Size(65, 12);
            this.m_labelRatio.TabIndex = 0;
            this.m_labelRatio.Text = "BlockSize:";
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(7, 23);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelPixelFormat.TabIndex = 0;
            this.m_labelPixelFormat.Text = "PixelFormat:";
            // 
            // m_comboBoxPixelFormat
            // 
            this.m_comboBoxPixelFormat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelFormat.FormattingEnabled = true;
            this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(101, 20);
            this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
            this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxPixelFormat.TabIndex = 1;
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new System.Drawing.Point(100, 18);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxName.TabIndex = 1;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(100, 48);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxDatasource.TabIndex = 3;
            // 
            // m_groupBoxValueInfo
            // 
            this.m_groupBoxValueInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxValueInfo.Controls.Add(this.m_textBoxMinValue);
            this.m_groupBoxValueInfo.Controls.Add(this.m_comboBoxRatio);
            this.m_groupBoxValueInfo.Controls.Add(this.m_labelMinValue);
            this.m_groupBoxValueInfo.Controls.Add(this.m_textBoxMaxValue);
            this.m_groupBoxValueInfo.Controls.Add(this.m_labelMaxValue);
            this.m_groupBoxValueInfo.Controls.Add(this.m_labelRatio);
            this.m_groupBoxValueInfo.Location = new System.Drawing.Point(310, 12);
            this.m_groupBoxValueInfo.Name = "m_groupBoxValueInfo";
            this.m_groupBoxValueInfo.Size = new System.Drawing.Size(291, 108);
            this.m_groupBoxValueInfo.TabIndex = 2;
            this.m_groupBoxValueInfo.TabStop = false;
            this.m_groupBoxValueInfo.Text = "ValueInfo:";
            // 
            // m_textBoxMinValue
            // 
            this.m_textBoxMinValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_textBoxMinValue.DecimalDigits =22 ;
            this.m_textBoxMinValue.Location = new System.Drawing.Point(100, 76);
            this.m_textBoxMinValue.Name = "m_textBoxMinValue";
            this.m_textBoxMinValue.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxMinValue.TabIndex = 5;
            this.m_textBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinValue.Value = 0D;
            // 
            // m_label1NoValue
            // 
            this.m_label1NoValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_label1NoValue.AutoSize = true;
            this.m_label1NoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_label1NoValue.Location = new System.Drawing.Point(7, 49);
            this.m_label1NoValue.Name = "m_label1NoValue";
            this.m_label1NoValue.Size = new System.Drawing.Size(53, 12);
            this.m_label1NoValue.TabIndex = 2;
            this.m_label1NoValue.Text = "NoValue:";
            // 
            // m_textBoxNoValue
            // 
            this.m_textBoxNoValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_textBoxNoValue.DecimalDigits =22 ;
            this.m_textBoxNoValue.Location = new System.Drawing.Point(102, 46);
            this.m_textBoxNoValue.Name = "m_textBoxNoValue";
            this.m_textBoxNoValue.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxNoValue.TabIndex = 3;
            this.m_textBoxNoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoValue.Value = 0D;
            // 
            // m_labelMinValue
            // 
            this.m_labelMinValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_labelMinValue.AutoSize = true;
            this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinValue.Location = new System.Drawing.Point(8, 79);
            this.m_labelMinValue.Name = "m_labelMinValue";
            this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinValue.TabIndex = 4;
            this.m_labelMinValue.Text = "MinValue:";
            // 
            // m_textBoxMaxValue
            // 
            this.m_textBoxMaxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_textBoxMaxValue.DecimalDigits =22 ;
            this.m_textBoxMaxValue.Location = new System.Drawing.Point(100, 49);
            this.m_textBoxMaxValue.Name = "m_textBoxMaxValue";
            this.m_textBoxMaxValue.Size = new System.Drawing.Size(185, 21);
            this.m_textBoxMaxValue.TabIndex = 3;
            this.m_textBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxValue.Value = 0D;
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(8, 52);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxValue.TabIndex = 2;
            this.m_labelMaxValue.Text = "MaxValue:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(444, 321);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "Ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(525, 321);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxBaseInfo
            // 
            this.m_groupBoxBaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBaseInfo.Controls.Add(this.m_textBoxName);
            this.m_groupBoxBaseInfo.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxBaseInfo.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxBaseInfo.Controls.Add(this.m_labelEndodeType);
            this.m_groupBoxBaseInfo.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxBaseInfo.Controls.Add(this.m_labelName);
            this.m_groupBoxBaseInfo.Location = new System.Drawing.Point(13, 12);
            this.m_groupBoxBaseInfo.Name = "m_groupBoxBaseInfo";
            this.m_groupBoxBaseInfo.Size = new System.Drawing.Size(291, 108);
            this.m_groupBoxBaseInfo.TabIndex = 0;
            this.m_groupBoxBaseInfo.TabStop = false;
            this.m_groupBoxBaseInfo.Text = "BaseInfo:";
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(100, 76);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(185, 20);
            this.m_comboBoxEncodeType.TabIndex = 5;
            // 
            // m_labelEndodeType
            // 
            this.m_labelEndodeType.AutoSize = true;
            this.m_labelEndodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndodeType.Location = new System.Drawing.Point(6, 79);
            this.m_labelEndodeType.Name = "m_labelEndodeType";
            this.m_labelEndodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEndodeType.TabIndex = 4;
            this.m_labelEndodeType.Text = "EncodeType:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 52);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(89, 12);
            this.m_labelDatasource.TabIndex = 2;
            this.m_labelDatasource.Text = "TarDatasource:";
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(6, 26);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(77, 12);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "DatasetName:";
            // 
            // _FormNewDatasetGrid
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(612, 356);
            this.Controls.Add(this.m_groupBoxBaseInfo);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxValueInfo);
            this.Controls.Add(this.m_groupBoxGridProperty);
            this.Controls.Add(this.m_groupBoxBounds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNewDatasetGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewDatasetGrid";
            this.Load += new System.EventHandler(this._FormNewGridSetting_Load);
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            this.m_groupBoxGridProperty.ResumeLayout(false);
            this.m_groupBoxGridProperty.PerformLayout();
            this.m_groupBoxValueInfo.ResumeLayout(false);
            this.m_groupBoxValueInfo.PerformLayout();
            this.m_groupBoxBaseInfo.ResumeLayout(false);
            this.m_groupBoxBaseInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
