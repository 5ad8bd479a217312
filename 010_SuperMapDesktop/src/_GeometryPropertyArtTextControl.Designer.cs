namespace SuperMap.Desktop
{
    partial class _GeometryPropertyArtTextControl
    {
        #region Component Designer generated code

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_textBoxText = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsShadow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxItatic = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxFont = new SuperMap.Desktop.UI.ComboBoxFont();
            this.m_labelShadowColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelShadowOffsetX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelShadowOffsetY = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsHollow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelFillBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonFillBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_checkBoxFillBackOpaque = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelFillForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonFillForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelFillGradientAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelGridientMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGridientMode = new ComboBoxFillGradientMode();
            this.m_labelFillOpaqueRate = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarFillOpaqueRate = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelFillGradientOffsetRatioX = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarFillGradientOffsetRatioX = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelFillGradientOffsetRatioY = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarFillGradientOffsetRatioY = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_labelPenStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPenStyle = new ComboBoxGeoArtTextPenStyle();
            this.m_labelPenColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonPenColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelPenWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsOverallScaling = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsVertical = new SuperMap.Desktop.UI.UICheckBox();
            this.m_pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.m_tabControlStyle = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageTextStyle = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.uiGroupBox4 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
            this.uiGroupBox3 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numbericUpDownPenWidth = new System.Windows.Forms.NumericUpDown();
            this.uiGroupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownFontWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownFontHeight = new System.Windows.Forms.NumericUpDown();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownShadowOffsetY = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownShadowOffsetX = new System.Windows.Forms.NumericUpDown();
            this.m_colorButtonShadowColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_tabPageFillStyle = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_numericUpDownGridentAngle = new System.Windows.Forms.NumericUpDown();
            this.m_buttonDropDown = new SuperMap.Desktop.UI.ButtonDropDown();
            this.m_labelFillType = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxImage)).BeginInit();
            this.m_tabControlStyle.SuspendLayout();
            this.m_tabPageTextStyle.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numbericUpDownPenWidth)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownShadowOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownShadowOffsetX)).BeginInit();
            this.m_tabPageFillStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGridentAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // m_textBoxText
            // 
            this.m_textBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxText.Location = new System.Drawing.Point(124, 20);
            this.m_textBoxText.Name = "m_textBoxText";
            this.m_textBoxText.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxText.TabIndex = 0;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.BackColor = System.Drawing.Color.Transparent;
            this.m_labelText.Location = new System.Drawing.Point(16, 23);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(35, 12);
            this.m_labelText.TabIndex = 1;
            this.m_labelText.Text = "文本:";
            // 
            // m_labelFontHeight
            // 
            this.m_labelFontHeight.AutoSize = true;
            this.m_labelFontHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontHeight.Location = new System.Drawing.Point(12, 23);
            this.m_labelFontHeight.Name = "m_labelFontHeight";
            this.m_labelFontHeight.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontHeight.TabIndex = 3;
            this.m_labelFontHeight.Text = "字体高度:";
            // 
            // m_labelFontWidth
            // 
            this.m_labelFontWidth.AutoSize = true;
            this.m_labelFontWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontWidth.Location = new System.Drawing.Point(13, 50);
            this.m_labelFontWidth.Name = "m_labelFontWidth";
            this.m_labelFontWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontWidth.TabIndex = 4;
            this.m_labelFontWidth.Text = "字体宽度:";
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontName.Location = new System.Drawing.Point(13, 77);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 7;
            this.m_labelFontName.Text = "字体名字:";
            // 
            // m_labelAngle
            // 
            this.m_labelAngle.AutoSize = true;
            this.m_labelAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAngle.Location = new System.Drawing.Point(15, 50);
            this.m_labelAngle.Name = "m_labelAngle";
            this.m_labelAngle.Size = new System.Drawing.Size(59, 12);
            this.m_labelAngle.TabIndex = 10;
            this.m_labelAngle.Text = "旋转角度:";
            // 
            // m_checkBoxIsShadow
            // 
            this.m_checkBoxIsShadow.AutoSize = true;
            this.m_checkBoxIsShadow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsShadow.Location = new System.Drawing.Point(9, 358);
            this.m_checkBoxIsShadow.Name = "m_checkBoxIsShadow";
            this.m_checkBoxIsShadow.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxIsShadow.TabIndex = 4;
            this.m_checkBoxIsShadow.Text = "显示阴影";
            this.m_checkBoxIsShadow.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxItatic
            // 
            this.m_checkBoxItatic.AutoSize = true;
            this.m_checkBoxItatic.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxItatic.Location = new System.Drawing.Point(14, 102);
            this.m_checkBoxItatic.Name = "m_checkBoxItatic";
            this.m_checkBoxItatic.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxItatic.TabIndex = 4;
            this.m_checkBoxItatic.Text = "倾斜";
            this.m_checkBoxItatic.UseVisualStyleBackColor = false;
            // 
            // m_comboBoxFont
            // 
            this.m_comboBoxFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFont.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFont.FormattingEnabled = true;
            this.m_comboBoxFont.Information = "";
            this.m_comboBoxFont.ItemHeight = 16;
            this.m_comboBoxFont.Location = new System.Drawing.Point(121, 74);
            this.m_comboBoxFont.Name = "m_comboBoxFont";
            this.m_comboBoxFont.SelectedFontFamily = "";
            this.m_comboBoxFont.Size = new System.Drawing.Size(144, 22);
            this.m_comboBoxFont.TabIndex = 3;
            // 
            // m_labelShadowColor
            // 
            this.m_labelShadowColor.AutoSize = true;
            this.m_labelShadowColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShadowColor.Location = new System.Drawing.Point(15, 25);
            this.m_labelShadowColor.Name = "m_labelShadowColor";
            this.m_labelShadowColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelShadowColor.TabIndex = 14;
            this.m_labelShadowColor.Text = "阴影颜色:";
            // 
            // m_labelShadowOffsetX
            // 
            this.m_labelShadowOffsetX.AutoSize = true;
            this.m_labelShadowOffsetX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShadowOffsetX.Location = new System.Drawing.Point(15, 52);
            this.m_labelShadowOffsetX.Name = "m_labelShadowOffsetX";
            this.m_labelShadowOffsetX.Size = new System.Drawing.Size(65, 12);
            this.m_labelShadowOffsetX.TabIndex = 16;
            this.m_labelShadowOffsetX.Text = "阴影X偏移:";
            // 
            // m_labelShadowOffsetY
            // 
            this.m_labelShadowOffsetY.AutoSize = true;
            this.m_labelShadowOffsetY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShadowOffsetY.Location = new System.Drawing.Point(15, 79);
            this.m_labelShadowOffsetY.Name = "m_labelShadowOffsetY";
            this.m_labelShadowOffsetY.Size = new System.Drawing.Size(65, 12);
            this.m_labelShadowOffsetY.TabIndex = 19;
            this.m_labelShadowOffsetY.Text = "阴影Y偏移:";
            // 
            // m_checkBoxIsHollow
            // 
            this.m_checkBoxIsHollow.AutoSize = true;
            this.m_checkBoxIsHollow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsHollow.Location = new System.Drawing.Point(121, 102);
            this.m_checkBoxIsHollow.Name = "m_checkBoxIsHollow";
            this.m_checkBoxIsHollow.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxIsHollow.TabIndex = 5;
            this.m_checkBoxIsHollow.Text = "空心显示";
            this.m_checkBoxIsHollow.UseVisualStyleBackColor = false;
            // 
            // m_labelFillBackColor
            // 
            this.m_labelFillBackColor.AutoSize = true;
            this.m_labelFillBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillBackColor.Location = new System.Drawing.Point(6, 16);
            this.m_labelFillBackColor.Name = "m_labelFillBackColor";
            this.m_labelFillBackColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillBackColor.TabIndex = 21;
            this.m_labelFillBackColor.Text = "填充背景:";
            // 
            // m_colorButtonFillBackColor
            // 
            this.m_colorButtonFillBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonFillBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonFillBackColor.Location = new System.Drawing.Point(137, 11);
            this.m_colorButtonFillBackColor.Name = "m_colorButtonFillBackColor";
            this.m_colorButtonFillBackColor.Size = new System.Drawing.Size(144, 23);
            this.m_colorButtonFillBackColor.TabIndex = 1;
            this.m_colorButtonFillBackColor.Text = "FillBackColor";
            this.m_colorButtonFillBackColor.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxFillBackOpaque
            // 
            this.m_checkBoxFillBackOpaque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxFillBackOpaque.AutoSize = true;
            this.m_checkBoxFillBackOpaque.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFillBackOpaque.Location = new System.Drawing.Point(8, 392);
            this.m_checkBoxFillBackOpaque.Name = "m_checkBoxFillBackOpaque";
            this.m_checkBoxFillBackOpaque.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxFillBackOpaque.TabIndex = 9;
            this.m_checkBoxFillBackOpaque.Text = "背景透明";
            this.m_checkBoxFillBackOpaque.UseVisualStyleBackColor = false;
            // 
            // m_labelFillForeColor
            // 
            this.m_labelFillForeColor.AutoSize = true;
            this.m_labelFillForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillForeColor.Location = new System.Drawing.Point(6, 46);
            this.m_labelFillForeColor.Name = "m_labelFillForeColor";
            this.m_labelFillForeColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillForeColor.TabIndex = 24;
            this.m_labelFillForeColor.Text = "填充前景:";
            // 
            // m_colorButtonFillForeColor
            // 
            this.m_colorButtonFillForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonFillForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonFillForeColor.Location = new System.Drawing.Point(137, 41);
            this.m_colorButtonFillForeColor.Name = "m_colorButtonFillForeColor";
            this.m_colorButtonFillForeColor.Size = new System.Drawing.Size(144, 23);
            this.m_colorButtonFillForeColor.TabIndex = 2;
            this.m_colorButtonFillForeColor.Text = "FillForeColor";
            this.m_colorButtonFillForeColor.UseVisualStyleBackColor = true;
            // 
            // m_labelFillGradientAngle
            // 
            this.m_labelFillGradientAngle.AutoSize = true;
            this.m_labelFillGradientAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillGradientAngle.Location = new System.Drawing.Point(6, 98);
            this.m_labelFillGradientAngle.Name = "m_labelFillGradientAngle";
            this.m_labelFillGradientAngle.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillGradientAngle.TabIndex = 26;
            this.m_labelFillGradientAngle.Text = "渐变角度:";
            // 
            // m_labelGridientMode
            // 
            this.m_labelGridientMode.AutoSize = true;
            this.m_labelGridientMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridientMode.Location = new System.Drawing.Point(6, 73);
            this.m_labelGridientMode.Name = "m_labelGridientMode";
            this.m_labelGridientMode.Size = new System.Drawing.Size(59, 12);
            this.m_labelGridientMode.TabIndex = 28;
            this.m_labelGridientMode.Text = "渐变模式:";
            // 
            // m_comboBoxGridientMode
            // 
            this.m_comboBoxGridientMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGridientMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridientMode.FormattingEnabled = true;
            this.m_comboBoxGridientMode.Information = "";
            this.m_comboBoxGridientMode.Location = new System.Drawing.Point(137, 70);
            this.m_comboBoxGridientMode.Name = "m_comboBoxGridientMode";
            this.m_comboBoxGridientMode.SelectedFillGradientMode = SuperMap.Data.FillGradientMode.None;
            this.m_comboBoxGridientMode.Size = new System.Drawing.Size(144, 20);
            this.m_comboBoxGridientMode.Sorted = true;
            this.m_comboBoxGridientMode.TabIndex = 4;
            // 
            // m_labelFillOpaqueRate
            // 
            this.m_labelFillOpaqueRate.AutoSize = true;
            this.m_labelFillOpaqueRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillOpaqueRate.Location = new System.Drawing.Point(6, 126);
            this.m_labelFillOpaqueRate.Name = "m_labelFillOpaqueRate";
            this.m_labelFillOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelFillOpaqueRate.TabIndex = 30;
            this.m_labelFillOpaqueRate.Text = "填充透明度:";
            // 
            // m_trackBarFillOpaqueRate
            // 
            this.m_trackBarFillOpaqueRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarFillOpaqueRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarFillOpaqueRate.Increment = 1;
            this.m_trackBarFillOpaqueRate.Location = new System.Drawing.Point(137, 124);
            this.m_trackBarFillOpaqueRate.MaxValue = 100;
            this.m_trackBarFillOpaqueRate.MinValue = 0;
            this.m_trackBarFillOpaqueRate.Name = "m_trackBarFillOpaqueRate";
            this.m_trackBarFillOpaqueRate.ReadOnly = false;
            this.m_trackBarFillOpaqueRate.Size = new System.Drawing.Size(144, 21);
            this.m_trackBarFillOpaqueRate.TabIndex = 5;
            this.m_trackBarFillOpaqueRate.Value = 0;
            // 
            // m_labelFillGradientOffsetRatioX
            // 
            this.m_labelFillGradientOffsetRatioX.AutoSize = true;
            this.m_labelFillGradientOffsetRatioX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillGradientOffsetRatioX.Location = new System.Drawing.Point(6, 153);
            this.m_labelFillGradientOffsetRatioX.Name = "m_labelFillGradientOffsetRatioX";
            this.m_labelFillGradientOffsetRatioX.Size = new System.Drawing.Size(83, 12);
            this.m_labelFillGradientOffsetRatioX.TabIndex = 32;
            this.m_labelFillGradientOffsetRatioX.Text = "渐变水平偏移:";
            // 
            // m_trackBarFillGradientOffsetRatioX
            // 
            this.m_trackBarFillGradientOffsetRatioX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarFillGradientOffsetRatioX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarFillGradientOffsetRatioX.Increment = 1;
            this.m_trackBarFillGradientOffsetRatioX.Location = new System.Drawing.Point(137, 149);
            this.m_trackBarFillGradientOffsetRatioX.MaxValue = 100;
            this.m_trackBarFillGradientOffsetRatioX.MinValue = -100;
            this.m_trackBarFillGradientOffsetRatioX.Name = "m_trackBarFillGradientOffsetRatioX";
            this.m_trackBarFillGradientOffsetRatioX.ReadOnly = false;
            this.m_trackBarFillGradientOffsetRatioX.Size = new System.Drawing.Size(144, 21);
            this.m_trackBarFillGradientOffsetRatioX.TabIndex = 6;
            this.m_trackBarFillGradientOffsetRatioX.Value = 0;
            // 
            // m_labelFillGradientOffsetRatioY
            // 
            this.m_labelFillGradientOffsetRatioY.AutoSize = true;
            this.m_labelFillGradientOffsetRatioY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillGradientOffsetRatioY.Location = new System.Drawing.Point(6, 178);
            this.m_labelFillGradientOffsetRatioY.Name = "m_labelFillGradientOffsetRatioY";
            this.m_labelFillGradientOffsetRatioY.Size = new System.Drawing.Size(83, 12);
            this.m_labelFillGradientOffsetRatioY.TabIndex = 34;
            this.m_labelFillGradientOffsetRatioY.Text = "渐变竖直偏移:";
            // 
            // m_trackBarFillGradientOffsetRatioY
            // 
            this.m_trackBarFillGradientOffsetRatioY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarFillGradientOffsetRatioY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_trackBarFillGradientOffsetRatioY.Increment = 1;
            this.m_trackBarFillGradientOffsetRatioY.Location = new System.Drawing.Point(137, 176);
            this.m_trackBarFillGradientOffsetRatioY.MaxValue = 100;
            this.m_trackBarFillGradientOffsetRatioY.MinValue = -100;
            this.m_trackBarFillGradientOffsetRatioY.Name = "m_trackBarFillGradientOffsetRatioY";
            this.m_trackBarFillGradientOffsetRatioY.ReadOnly = false;
            this.m_trackBarFillGradientOffsetRatioY.Size = new System.Drawing.Size(144, 21);
            this.m_trackBarFillGradientOffsetRatioY.TabIndex = 7;
            this.m_trackBarFillGradientOffsetRatioY.Value = 0;
            // 
            // m_labelPenStyle
            // 
            this.m_labelPenStyle.AutoSize = true;
            this.m_labelPenStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPenStyle.Location = new System.Drawing.Point(12, 23);
            this.m_labelPenStyle.Name = "m_labelPenStyle";
            this.m_labelPenStyle.Size = new System.Drawing.Size(59, 12);
            this.m_labelPenStyle.TabIndex = 36;
            this.m_labelPenStyle.Text = "笔画类型:";
            // 
            // m_comboBoxPenStyle
            // 
            this.m_comboBoxPenStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPenStyle.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPenStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPenStyle.FormattingEnabled = true;
            this.m_comboBoxPenStyle.Information = "";
            this.m_comboBoxPenStyle.Location = new System.Drawing.Point(121, 20);
            this.m_comboBoxPenStyle.Name = "m_comboBoxPenStyle";
            this.m_comboBoxPenStyle.SelectedPenStyle = SuperMap.Data.GeoArtTextPenStyle.FullStroke;
            this.m_comboBoxPenStyle.Size = new System.Drawing.Size(144, 20);
            this.m_comboBoxPenStyle.Sorted = true;
            this.m_comboBoxPenStyle.TabIndex = 1;
            // 
            // m_labelPenColor
            // 
            this.m_labelPenColor.AutoSize = true;
            this.m_labelPenColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPenColor.Location = new System.Drawing.Point(12, 51);
            this.m_labelPenColor.Name = "m_labelPenColor";
            this.m_labelPenColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelPenColor.TabIndex = 38;
            this.m_labelPenColor.Text = "笔画颜色:";
            // 
            // m_colorButtonPenColor
            // 
            this.m_colorButtonPenColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonPenColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonPenColor.Location = new System.Drawing.Point(121, 46);
            this.m_colorButtonPenColor.Name = "m_colorButtonPenColor";
            this.m_colorButtonPenColor.Size = new System.Drawing.Size(144, 23);
            this.m_colorButtonPenColor.TabIndex = 2;
            this.m_colorButtonPenColor.Text = "uiButton1";
            this.m_colorButtonPenColor.UseVisualStyleBackColor = true;
            // 
            // m_labelPenWidth
            // 
            this.m_labelPenWidth.AutoSize = true;
            this.m_labelPenWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPenWidth.Location = new System.Drawing.Point(13, 78);
            this.m_labelPenWidth.Name = "m_labelPenWidth";
            this.m_labelPenWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelPenWidth.TabIndex = 40;
            this.m_labelPenWidth.Text = "笔画宽度:";
            // 
            // m_checkBoxIsOverallScaling
            // 
            this.m_checkBoxIsOverallScaling.AutoSize = true;
            this.m_checkBoxIsOverallScaling.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsOverallScaling.Location = new System.Drawing.Point(124, 78);
            this.m_checkBoxIsOverallScaling.Name = "m_checkBoxIsOverallScaling";
            this.m_checkBoxIsOverallScaling.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxIsOverallScaling.TabIndex = 3;
            this.m_checkBoxIsOverallScaling.Text = "整体缩放";
            this.m_checkBoxIsOverallScaling.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsVertical
            // 
            this.m_checkBoxIsVertical.AutoSize = true;
            this.m_checkBoxIsVertical.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsVertical.Location = new System.Drawing.Point(15, 78);
            this.m_checkBoxIsVertical.Name = "m_checkBoxIsVertical";
            this.m_checkBoxIsVertical.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxIsVertical.TabIndex = 2;
            this.m_checkBoxIsVertical.Text = "纵向显示";
            this.m_checkBoxIsVertical.UseVisualStyleBackColor = false;
            // 
            // m_pictureBoxImage
            // 
            this.m_pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxImage.Location = new System.Drawing.Point(8, 231);
            this.m_pictureBoxImage.Name = "m_pictureBoxImage";
            this.m_pictureBoxImage.Size = new System.Drawing.Size(273, 155);
            this.m_pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pictureBoxImage.TabIndex = 44;
            this.m_pictureBoxImage.TabStop = false;
            // 
            // m_tabControlStyle
            // 
            this.m_tabControlStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlStyle.Controls.Add(this.m_tabPageTextStyle);
            this.m_tabControlStyle.Controls.Add(this.m_tabPageFillStyle);
            this.m_tabControlStyle.HotTrack = true;
            this.m_tabControlStyle.Location = new System.Drawing.Point(3, 3);
            this.m_tabControlStyle.Name = "m_tabControlStyle";
            this.m_tabControlStyle.SelectedIndex = 0;
            this.m_tabControlStyle.Size = new System.Drawing.Size(300, 522);
            this.m_tabControlStyle.TabIndex = 45;
            // 
            // m_tabPageTextStyle
            // 
            this.m_tabPageTextStyle.Controls.Add(this.uiGroupBox4);
            this.m_tabPageTextStyle.Controls.Add(this.uiGroupBox3);
            this.m_tabPageTextStyle.Controls.Add(this.uiGroupBox2);
            this.m_tabPageTextStyle.Controls.Add(this.uiGroupBox1);
            this.m_tabPageTextStyle.Controls.Add(this.m_checkBoxIsShadow);
            this.m_tabPageTextStyle.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageTextStyle.Name = "m_tabPageTextStyle";
            this.m_tabPageTextStyle.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageTextStyle.Size = new System.Drawing.Size(292, 491);
            this.m_tabPageTextStyle.TabIndex = 0;
            this.m_tabPageTextStyle.Text = "文本风格";
            this.m_tabPageTextStyle.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox4.Controls.Add(this.m_numericUpDownAngle);
            this.uiGroupBox4.Controls.Add(this.m_textBoxText);
            this.uiGroupBox4.Controls.Add(this.m_labelText);
            this.uiGroupBox4.Controls.Add(this.m_checkBoxIsOverallScaling);
            this.uiGroupBox4.Controls.Add(this.m_checkBoxIsVertical);
            this.uiGroupBox4.Controls.Add(this.m_labelAngle);
            this.uiGroupBox4.Location = new System.Drawing.Point(6, 6);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(274, 100);
            this.uiGroupBox4.TabIndex = 1;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "基本";
            // 
            // m_numericUpDownAngle
            // 
            this.m_numericUpDownAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownAngle.Location = new System.Drawing.Point(124, 47);
            this.m_numericUpDownAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownAngle.Name = "m_numericUpDownAngle";
            this.m_numericUpDownAngle.Size = new System.Drawing.Size(144, 21);
            this.m_numericUpDownAngle.TabIndex = 1;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox3.Controls.Add(this.m_numbericUpDownPenWidth);
            this.uiGroupBox3.Controls.Add(this.m_comboBoxPenStyle);
            this.uiGroupBox3.Controls.Add(this.m_labelPenStyle);
            this.uiGroupBox3.Controls.Add(this.m_labelPenWidth);
            this.uiGroupBox3.Controls.Add(this.m_colorButtonPenColor);
            this.uiGroupBox3.Controls.Add(this.m_labelPenColor);
            this.uiGroupBox3.Location = new System.Drawing.Point(9, 247);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(272, 105);
            this.uiGroupBox3.TabIndex = 3;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "画笔";
            // 
            // m_numbericUpDownPenWidth
            // 
            this.m_numbericUpDownPenWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numbericUpDownPenWidth.Location = new System.Drawing.Point(121, 75);
            this.m_numbericUpDownPenWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numbericUpDownPenWidth.Name = "m_numbericUpDownPenWidth";
            this.m_numbericUpDownPenWidth.Size = new System.Drawing.Size(144, 21);
            this.m_numbericUpDownPenWidth.TabIndex = 3;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.m_numericUpDownFontWidth);
            this.uiGroupBox2.Controls.Add(this.m_numericUpDownFontHeight);
            this.uiGroupBox2.Controls.Add(this.m_labelFontHeight);
            this.uiGroupBox2.Controls.Add(this.m_labelFontName);
            this.uiGroupBox2.Controls.Add(this.m_comboBoxFont);
            this.uiGroupBox2.Controls.Add(this.m_checkBoxIsHollow);
            this.uiGroupBox2.Controls.Add(this.m_labelFontWidth);
            this.uiGroupBox2.Controls.Add(this.m_checkBoxItatic);
            this.uiGroupBox2.Location = new System.Drawing.Point(9, 112);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(271, 129);
            this.uiGroupBox2.TabIndex = 2;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "字体";
            // 
            // m_numericUpDownFontWidth
            // 
            this.m_numericUpDownFontWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownFontWidth.Location = new System.Drawing.Point(121, 48);
            this.m_numericUpDownFontWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numericUpDownFontWidth.Name = "m_numericUpDownFontWidth";
            this.m_numericUpDownFontWidth.Size = new System.Drawing.Size(144, 21);
            this.m_numericUpDownFontWidth.TabIndex = 2;
            // 
            // m_numericUpDownFontHeight
            // 
            this.m_numericUpDownFontHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownFontHeight.Location = new System.Drawing.Point(121, 21);
            this.m_numericUpDownFontHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numericUpDownFontHeight.Name = "m_numericUpDownFontHeight";
            this.m_numericUpDownFontHeight.Size = new System.Drawing.Size(144, 21);
            this.m_numericUpDownFontHeight.TabIndex = 1;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_numericUpDownShadowOffsetY);
            this.uiGroupBox1.Controls.Add(this.m_numericUpDownShadowOffsetX);
            this.uiGroupBox1.Controls.Add(this.m_colorButtonShadowColor);
            this.uiGroupBox1.Controls.Add(this.m_labelShadowOffsetY);
            this.uiGroupBox1.Controls.Add(this.m_labelShadowOffsetX);
            this.uiGroupBox1.Controls.Add(this.m_labelShadowColor);
            this.uiGroupBox1.Location = new System.Drawing.Point(9, 358);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(274, 110);
            this.uiGroupBox1.TabIndex = 5;
            this.uiGroupBox1.TabStop = false;
            // 
            // m_numericUpDownShadowOffsetY
            // 
            this.m_numericUpDownShadowOffsetY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownShadowOffsetY.Location = new System.Drawing.Point(124, 76);
            this.m_numericUpDownShadowOffsetY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numericUpDownShadowOffsetY.Name = "m_numericUpDownShadowOffsetY";
            this.m_numericUpDownShadowOffsetY.Size = new System.Drawing.Size(143, 21);
            this.m_numericUpDownShadowOffsetY.TabIndex = 3;
            // 
            // m_numericUpDownShadowOffsetX
            // 
            this.m_numericUpDownShadowOffsetX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownShadowOffsetX.Location = new System.Drawing.Point(124, 49);
            this.m_numericUpDownShadowOffsetX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numericUpDownShadowOffsetX.Name = "m_numericUpDownShadowOffsetX";
            this.m_numericUpDownShadowOffsetX.Size = new System.Drawing.Size(143, 21);
            this.m_numericUpDownShadowOffsetX.TabIndex = 2;
            // 
            // m_colorButtonShadowColor
            // 
            this.m_colorButtonShadowColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonShadowColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonShadowColor.Location = new System.Drawing.Point(124, 20);
            this.m_colorButtonShadowColor.Name = "m_colorButtonShadowColor";
            this.m_colorButtonShadowColor.Size = new System.Drawing.Size(144, 23);
            this.m_colorButtonShadowColor.TabIndex = 1;
            this.m_colorButtonShadowColor.Text = "uiButton2";
            this.m_colorButtonShadowColor.UseVisualStyleBackColor = true;
            // 
            // m_tabPageFillStyle
            // 
            this.m_tabPageFillStyle.Controls.Add(this.m_numericUpDownGridentAngle);
            this.m_tabPageFillStyle.Controls.Add(this.m_pictureBoxImage);
            this.m_tabPageFillStyle.Controls.Add(this.m_buttonDropDown);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillType);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillBackColor);
            this.m_tabPageFillStyle.Controls.Add(this.m_colorButtonFillBackColor);
            this.m_tabPageFillStyle.Controls.Add(this.m_checkBoxFillBackOpaque);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillForeColor);
            this.m_tabPageFillStyle.Controls.Add(this.m_colorButtonFillForeColor);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillGradientAngle);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelGridientMode);
            this.m_tabPageFillStyle.Controls.Add(this.m_comboBoxGridientMode);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillOpaqueRate);
            this.m_tabPageFillStyle.Controls.Add(this.m_trackBarFillOpaqueRate);
            this.m_tabPageFillStyle.Controls.Add(this.m_trackBarFillGradientOffsetRatioY);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillGradientOffsetRatioX);
            this.m_tabPageFillStyle.Controls.Add(this.m_labelFillGradientOffsetRatioY);
            this.m_tabPageFillStyle.Controls.Add(this.m_trackBarFillGradientOffsetRatioX);
            this.m_tabPageFillStyle.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageFillStyle.Name = "m_tabPageFillStyle";
            this.m_tabPageFillStyle.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageFillStyle.Size = new System.Drawing.Size(292, 491);
            this.m_tabPageFillStyle.TabIndex = 1;
            this.m_tabPageFillStyle.Text = "填充风格";
            this.m_tabPageFillStyle.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownGridentAngle
            // 
            this.m_numericUpDownGridentAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownGridentAngle.Location = new System.Drawing.Point(137, 96);
            this.m_numericUpDownGridentAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownGridentAngle.Name = "m_numericUpDownGridentAngle";
            this.m_numericUpDownGridentAngle.Size = new System.Drawing.Size(144, 21);
            this.m_numericUpDownGridentAngle.TabIndex = 3;
            // 
            // m_buttonDropDown
            // 
            this.m_buttonDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDropDown.CurrenyItem = null;
            this.m_buttonDropDown.Location = new System.Drawing.Point(137, 203);
            this.m_buttonDropDown.Name = "m_buttonDropDown";
            this.m_buttonDropDown.Size = new System.Drawing.Size(144, 23);
            this.m_buttonDropDown.TabIndex = 8;
            this.m_buttonDropDown.UseVisualStyleBackColor = true;
            // 
            // m_labelFillType
            // 
            this.m_labelFillType.AutoSize = true;
            this.m_labelFillType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillType.Location = new System.Drawing.Point(6, 207);
            this.m_labelFillType.Name = "m_labelFillType";
            this.m_labelFillType.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillType.TabIndex = 46;
            this.m_labelFillType.Text = "填充类型:";
            // 
            // _GeometryPropertyArtTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_tabControlStyle);
            this.Name = "_GeometryPropertyArtTextControl";
            this.Size = new System.Drawing.Size(307, 532);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxImage)).EndInit();
            this.m_tabControlStyle.ResumeLayout(false);
            this.m_tabPageTextStyle.ResumeLayout(false);
            this.m_tabPageTextStyle.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numbericUpDownPenWidth)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownShadowOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownShadowOffsetX)).EndInit();
            this.m_tabPageFillStyle.ResumeLayout(false);
            this.m_tabPageFillStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownGridentAngle)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private SuperMap.Desktop.UI.UITextBox m_textBoxText;
        private SuperMap.Desktop.UI.UILabel m_labelText;
        private SuperMap.Desktop.UI.UILabel m_labelFontHeight;
        private SuperMap.Desktop.UI.UILabel m_labelFontWidth;
        private SuperMap.Desktop.UI.UILabel m_labelFontName;
        private SuperMap.Desktop.UI.UILabel m_labelAngle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsShadow;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxItatic;
        private SuperMap.Desktop.UI.ComboBoxFont m_comboBoxFont;
        private SuperMap.Desktop.UI.UILabel m_labelShadowColor;
        private SuperMap.Desktop.UI.UILabel m_labelShadowOffsetX;
        private SuperMap.Desktop.UI.UILabel m_labelShadowOffsetY;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsHollow;
        private SuperMap.Desktop.UI.UILabel m_labelFillBackColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonFillBackColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFillBackOpaque;
        private SuperMap.Desktop.UI.UILabel m_labelFillForeColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonFillForeColor;
        private SuperMap.Desktop.UI.UILabel m_labelFillGradientAngle;
        private SuperMap.Desktop.UI.UILabel m_labelGridientMode;
        private ComboBoxFillGradientMode m_comboBoxGridientMode;
        private SuperMap.Desktop.UI.UILabel m_labelFillOpaqueRate;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_trackBarFillOpaqueRate;
        private SuperMap.Desktop.UI.UILabel m_labelFillGradientOffsetRatioX;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_trackBarFillGradientOffsetRatioX;
        private SuperMap.Desktop.UI.UILabel m_labelFillGradientOffsetRatioY;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_trackBarFillGradientOffsetRatioY;
        private SuperMap.Desktop.UI.UILabel m_labelPenStyle;
        private ComboBoxGeoArtTextPenStyle m_comboBoxPenStyle;
        private SuperMap.Desktop.UI.UILabel m_labelPenColor;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonPenColor;
        private SuperMap.Desktop.UI.UILabel m_labelPenWidth;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsOverallScaling;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsVertical;
        private System.Windows.Forms.PictureBox m_pictureBoxImage;
        private SuperMap.Desktop.UI.UITabControl m_tabControlStyle;
        private SuperMap.Desktop.UI.UITabPage m_tabPageTextStyle;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox1;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonShadowColor;
        private SuperMap.Desktop.UI.UITabPage m_tabPageFillStyle;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox3;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox2;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox4;
        private SuperMap.Desktop.UI.UILabel m_labelFillType;
        private SuperMap.Desktop.UI.ButtonDropDown m_buttonDropDown;
    }
}
