namespace SuperMap.Desktop.UI
{
    partial class _FormNewTextStyleTemplate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private TextBoxNumeric m_textBoxItalicAngle;
        private TextBoxNumeric m_textBoxRotation;
        private TextBoxNumeric m_textBoxTextWidth;
        private TextBoxNumeric m_textBoxTextHeight;
        private UIGroupBox m_groupBoxFontEffect;
        private UICheckBox m_checkBoxItalic;
        private UICheckBox m_checkBoxFixedSize;
        private UICheckBox m_checkBoxTransparent;
        private UICheckBox m_checkBoxOutline;
        private UICheckBox m_checkBoxStrikeout;
        private UICheckBox m_checkBoxShadow;
        private UICheckBox m_checkBoxUnderline;
        private UICheckBox m_checkBoxBold;
        private ColorButton m_colorButtonForeColor;
        private ColorButton m_colorButtonBackColor;
        private UILabel m_labelFontName;
        private ComboBoxFont m_comboBoxName;
        private UILabel m_labelAlignment;
        private UILabel m_labelBackColor;
        private UILabel m_labelForeColor;
        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UIComboBox m_comboBoxAlignment;
        private UILabel m_labelItalicAngle;
        private UILabel m_labelRotation;
        private UILabel m_labelTemplateName;
        private UITextBox m_textBoxTemplateName;
        private UICheckBox m_checkBoxHalo;
        private UILabel m_labelText3DOpaque;
        private TextBoxNumeric m_numericTextBoxText3DOpaque;
        private UILabel m_labelText3DScale;
        private TextBoxNumeric m_numericTextBoxText3DScale;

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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxItalicAngle = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRotation = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTextWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTextHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxFontEffect = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxItalic = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFixedSize = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxHalo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxOutline = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxStrikeout = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShadow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxUnderline = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxBold = new SuperMap.Desktop.UI.UICheckBox();
            this.m_colorButtonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_colorButtonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelFontName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxName = new SuperMap.Desktop.UI.ComboBoxFont();
            this.m_labelAlignment = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxAlignment = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelItalicAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTemplateName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTemplateName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelText3DOpaque = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxText3DOpaque = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelText3DScale = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxText3DScale = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxFontEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(92, 432);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(173, 432);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 0;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxItalicAngle
            // 
            this.m_textBoxItalicAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxItalicAngle.Value = 0D;
            this.m_textBoxItalicAngle.Location = new System.Drawing.Point(95, 169);
            this.m_textBoxItalicAngle.Name = "m_textBoxItalicAngle";
            this.m_textBoxItalicAngle.ShowErrorTip = true;
            this.m_textBoxItalicAngle.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxItalicAngle.TabIndex = 59;
            this.m_textBoxItalicAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxItalicAngle.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_textBoxRotation
            // 
            this.m_textBoxRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRotation.Value = 0D;
            this.m_textBoxRotation.Location = new System.Drawing.Point(95, 142);
            this.m_textBoxRotation.Name = "m_textBoxRotation";
            this.m_textBoxRotation.ShowErrorTip = true;
            this.m_textBoxRotation.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxRotation.TabIndex = 60;
            this.m_textBoxRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRotation.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_textBoxTextWidth
            // 
            this.m_textBoxTextWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTextWidth.Value = 0D;
            this.m_textBoxTextWidth.Location = new System.Drawing.Point(95, 115);
            this.m_textBoxTextWidth.Name = "m_textBoxTextWidth";
            this.m_textBoxTextWidth.ShowErrorTip = true;
            this.m_textBoxTextWidth.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxTextWidth.TabIndex = 62;
            this.m_textBoxTextWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTextWidth.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_textBoxTextHeight
            // 
            this.m_textBoxTextHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTextHeight.Value = 0D;
            this.m_textBoxTextHeight.Location = new System.Drawing.Point(95, 88);
            this.m_textBoxTextHeight.Name = "m_textBoxTextHeight";
            this.m_textBoxTextHeight.ShowErrorTip = true;
            this.m_textBoxTextHeight.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxTextHeight.TabIndex = 61;
            this.m_textBoxTextHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTextHeight.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxHalo);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(14, 297);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(234, 129);
            this.m_groupBoxFontEffect.TabIndex = 58;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.Location = new System.Drawing.Point(8, 42);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxItalic.TabIndex = 0;
            this.m_checkBoxItalic.Text = "Italic";
            this.m_checkBoxItalic.UseVisualStyleBackColor = true;
            this.m_checkBoxItalic.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxFixedSize
            // 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(109, 64);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxFixedSize.TabIndex = 0;
            this.m_checkBoxFixedSize.Text = "SizeFixed";
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
            this.m_checkBoxFixedSize.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(109, 86);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxTransparent.TabIndex = 0;
            this.m_checkBoxTransparent.Text = "BackTransparent";
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            this.m_checkBoxTransparent.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxHalo
            // 
            this.m_checkBoxHalo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxHalo.AutoSize = true;
            this.m_checkBoxHalo.Location = new System.Drawing.Point(8, 108);
            this.m_checkBoxHalo.Name = "m_checkBoxHalo";
            this.m_checkBoxHalo.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxHalo.TabIndex = 0;
            this.m_checkBoxHalo.Text = "Halo";
            this.m_checkBoxHalo.UseVisualStyleBackColor = true;
            this.m_checkBoxHalo.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxOutline
            // 
            this.m_checkBoxOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.Location = new System.Drawing.Point(8, 86);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxOutline.TabIndex = 0;
            this.m_checkBoxOutline.Text = "Outline";
            this.m_checkBoxOutline.UseVisualStyleBackColor = true;
            this.m_checkBoxOutline.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxStrikeout
            // 
            this.m_checkBoxStrikeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(109, 20);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxStrikeout.TabIndex = 0;
            this.m_checkBoxStrikeout.Text = "StrikeOut";
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
            this.m_checkBoxStrikeout.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxShadow
            // 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.Location = new System.Drawing.Point(8, 64);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxShadow.TabIndex = 0;
            this.m_checkBoxShadow.Text = "Shadow";
            this.m_checkBoxShadow.UseVisualStyleBackColor = true;
            this.m_checkBoxShadow.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxUnderline
            // 
            this.m_checkBoxUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(109, 42);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxUnderline.TabIndex = 0;
            this.m_checkBoxUnderline.Text = "Underline";
            this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
            this.m_checkBoxUnderline.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_checkBoxBold
            // 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.Location = new System.Drawing.Point(8, 20);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold";
            this.m_checkBoxBold.UseVisualStyleBackColor = true;
            this.m_checkBoxBold.CheckedChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(95, 248);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(153, 21);
            this.m_colorButtonForeColor.TabIndex = 56;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(95, 275);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(153, 21);
            this.m_colorButtonBackColor.TabIndex = 57;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.Location = new System.Drawing.Point(12, 40);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 46;
            this.m_labelFontName.Text = "FontName:";
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_comboBoxName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_comboBoxName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.DropDownWidth = 1;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.ItemHeight = 15;
            this.m_comboBoxName.Location = new System.Drawing.Point(95, 36);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.SelectedFontFamily = "";
            this.m_comboBoxName.Size = new System.Drawing.Size(153, 21);
            this.m_comboBoxName.TabIndex = 47;
            this.m_comboBoxName.SelectedIndexChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.Location = new System.Drawing.Point(12, 66);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(65, 12);
            this.m_labelAlignment.TabIndex = 48;
            this.m_labelAlignment.Text = "Alinement:";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.Location = new System.Drawing.Point(12, 279);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 50;
            this.m_labelBackColor.Text = "BackColor:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(12, 252);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 51;
            this.m_labelForeColor.Text = "ForeColor:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(12, 91);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(71, 12);
            this.m_labelHeight.TabIndex = 52;
            this.m_labelHeight.Text = "TextHeight:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(12, 118);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelWidth.TabIndex = 53;
            this.m_labelWidth.Text = "TextWidth:";
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(95, 63);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(153, 20);
            this.m_comboBoxAlignment.TabIndex = 49;
            this.m_comboBoxAlignment.SelectedIndexChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_labelItalicAngle
            // 
            this.m_labelItalicAngle.AutoSize = true;
            this.m_labelItalicAngle.Location = new System.Drawing.Point(12, 172);
            this.m_labelItalicAngle.Name = "m_labelItalicAngle";
            this.m_labelItalicAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelItalicAngle.TabIndex = 55;
            this.m_labelItalicAngle.Text = "ItalicAngle:";
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.Location = new System.Drawing.Point(12, 145);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 54;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_labelTemplateName
            // 
            this.m_labelTemplateName.AutoSize = true;
            this.m_labelTemplateName.Location = new System.Drawing.Point(12, 11);
            this.m_labelTemplateName.Name = "m_labelTemplateName";
            this.m_labelTemplateName.Size = new System.Drawing.Size(83, 12);
            this.m_labelTemplateName.TabIndex = 63;
            this.m_labelTemplateName.Text = "TemplateName:";
            // 
            // m_textBoxTemplateName
            // 
            this.m_textBoxTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTemplateName.Location = new System.Drawing.Point(95, 8);
            this.m_textBoxTemplateName.Name = "m_textBoxTemplateName";
            this.m_textBoxTemplateName.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxTemplateName.TabIndex = 64;
            // 
            // m_labelText3DOpaque
            // 
            this.m_labelText3DOpaque.AutoSize = true;
            this.m_labelText3DOpaque.Location = new System.Drawing.Point(12, 199);
            this.m_labelText3DOpaque.Name = "m_labelText3DOpaque";
            this.m_labelText3DOpaque.Size = new System.Drawing.Size(83, 12);
            this.m_labelText3DOpaque.TabIndex = 55;
            this.m_labelText3DOpaque.Text = "Text3DOpaque:";
            // 
            // m_numericTextBoxText3DOpaque
            // 
            this.m_numericTextBoxText3DOpaque.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxText3DOpaque.Value = 0D;
            this.m_numericTextBoxText3DOpaque.Location = new System.Drawing.Point(95, 196);
            this.m_numericTextBoxText3DOpaque.Name = "m_numericTextBoxText3DOpaque";
            this.m_numericTextBoxText3DOpaque.ShowErrorTip = true;
            this.m_numericTextBoxText3DOpaque.Size = new System.Drawing.Size(153, 21);
            this.m_numericTextBoxText3DOpaque.TabIndex = 59;
            this.m_numericTextBoxText3DOpaque.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxText3DOpaque.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // m_labelText3DScale
            // 
            this.m_labelText3DScale.AutoSize = true;
            this.m_labelText3DScale.Location = new System.Drawing.Point(12, 226);
            this.m_labelText3DScale.Name = "m_labelText3DScale";
            this.m_labelText3DScale.Size = new System.Drawing.Size(77, 12);
            this.m_labelText3DScale.TabIndex = 55;
            this.m_labelText3DScale.Text = "Text3DScale:";
            // 
            // m_numericTextBoxText3DScale
            // 
            this.m_numericTextBoxText3DScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxText3DScale.Value = 0D;
            this.m_numericTextBoxText3DScale.Location = new System.Drawing.Point(95, 223);
            this.m_numericTextBoxText3DScale.Name = "m_numericTextBoxText3DScale";
            this.m_numericTextBoxText3DScale.ShowErrorTip = true;
            this.m_numericTextBoxText3DScale.Size = new System.Drawing.Size(153, 21);
            this.m_numericTextBoxText3DScale.TabIndex = 59;
            this.m_numericTextBoxText3DScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxText3DScale.TextChanged += new System.EventHandler(this.TextStyleValueChanged);
            // 
            // _FormNewTextStyleTemplate
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(255, 460);
            this.Controls.Add(this.m_textBoxTemplateName);
            this.Controls.Add(this.m_labelTemplateName);
            this.Controls.Add(this.m_numericTextBoxText3DScale);
            this.Controls.Add(this.m_numericTextBoxText3DOpaque);
            this.Controls.Add(this.m_textBoxItalicAngle);
            this.Controls.Add(this.m_textBoxRotation);
            this.Controls.Add(this.m_textBoxTextWidth);
            this.Controls.Add(this.m_textBoxTextHeight);
            this.Controls.Add(this.m_groupBoxFontEffect);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_colorButtonBackColor);
            this.Controls.Add(this.m_labelFontName);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.m_labelAlignment);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_labelText3DScale);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelText3DOpaque);
            this.Controls.Add(this.m_comboBoxAlignment);
            this.Controls.Add(this.m_labelItalicAngle);
            this.Controls.Add(this.m_labelRotation);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNewTextStyleTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewTextStyleTemplate";
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
