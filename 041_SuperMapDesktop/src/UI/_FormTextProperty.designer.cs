using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    partial class _FormTextProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private ColorButton m_colorButtonForeColor;
        private UILabel m_labelForeColor;
        private NumericUpDown m_numericUpDownRotation;
        private UILabel m_labelRotation;
        private UIGroupBox m_groupBoxPreview;
        private MapControl m_mapControlPreview;
        private UIButton m_buttonOk;
        private ComboBoxNumeric m_comboBoxFontSize;
        private UILabel m_labelFontSize;
        private ComboBoxFont m_comboBoxFontName;
        private UIGroupBox m_groupBoxFontEffect;
        private UICheckBox m_checkBoxItalic;
        private UICheckBox m_checkBoxFixedSize;
        private UICheckBox m_checkBoxTransparent;
        private UICheckBox m_checkBoxOutline;
        private UICheckBox m_checkBoxStrikeout;
        private UICheckBox m_checkBoxShadow;
        private UICheckBox m_checkBoxUnderline;
        private UICheckBox m_checkBoxBold;
        private ColorButton m_colorButtonBackColor;
        private NumericUpDown m_numericUpDownFontHeight;
        private UILabel m_labelFontName;
        private NumericUpDown m_numericUpDownFontWidth;
        private UILabel m_labelAlignment;
        private UILabel m_labelBackColor;
        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UIComboBox m_comboBoxAlignment;
        private UIButton m_buttonCancel;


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
            this.m_colorButtonForeColor = new ColorButton();
            this.m_labelForeColor = new UILabel();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_labelRotation = new UILabel();
            this.m_groupBoxPreview = new UIGroupBox();
            this.m_mapControlPreview = new SuperMap.UI.MapControl();
            this.m_buttonOk = new UIButton();
            this.m_comboBoxFontSize = new ComboBoxNumeric();
            this.m_labelFontSize = new UILabel();
            this.m_comboBoxFontName = new ComboBoxFont();
            this.m_groupBoxFontEffect = new UIGroupBox();
            this.m_checkBoxItalic = new UICheckBox();
            this.m_checkBoxFixedSize = new UICheckBox();
            this.m_checkBoxTransparent = new UICheckBox();
            this.m_checkBoxOutline = new UICheckBox();
            this.m_checkBoxStrikeout = new UICheckBox();
            this.m_checkBoxShadow = new UICheckBox();
            this.m_checkBoxUnderline = new UICheckBox();
            this.m_checkBoxBold = new UICheckBox();
            this.m_colorButtonBackColor = new ColorButton();
            this.m_numericUpDownFontHeight = new System.Windows.Forms.NumericUpDown();
            this.m_labelFontName = new UILabel();
            this.m_numericUpDownFontWidth = new System.Windows.Forms.NumericUpDown();
            this.m_labelAlignment = new UILabel();
            this.m_labelBackColor = new UILabel();
            this.m_labelHeight = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_comboBoxAlignment = new UIComboBox();
            this.m_buttonCancel = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            this.m_groupBoxPreview.SuspendLayout();
            this.m_groupBoxFontEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.AlphaEnabled = false;
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(96, 179);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.ShowOtherColor = false;
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(121, 21);
            this.m_colorButtonForeColor.TabIndex = 13;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(13, 184);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelForeColor.TabIndex = 12;
            this.m_labelForeColor.Text = "ForeColor :";
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.DecimalPlaces = 1;
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(96, 152);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(121, 21);
            this.m_numericUpDownRotation.TabIndex = 11;
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(13, 157);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(65, 12);
            this.m_labelRotation.TabIndex = 10;
            this.m_labelRotation.Text = "Rotation :";
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPreview.Controls.Add(this.m_mapControlPreview);
            this.m_groupBoxPreview.Location = new System.Drawing.Point(235, 128);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new System.Drawing.Size(219, 107);
            this.m_groupBoxPreview.TabIndex = 17;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = "Preview";
            // 
            // m_mapControlPreview
            // 
            this.m_mapControlPreview.Action = SuperMap.UI.Action.NullAction;
            this.m_mapControlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mapControlPreview.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControlPreview.InteractionMode = SuperMap.UI.InteractionMode.NullMode;
            this.m_mapControlPreview.IsCursorCustomized = false;
            this.m_mapControlPreview.IsWaitCursorEnabled = true;
            this.m_mapControlPreview.Location = new System.Drawing.Point(6, 17);
            this.m_mapControlPreview.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.m_mapControlPreview.MarginPanEnabled = true;
            this.m_mapControlPreview.MarginPanPercent = 0.5;
            this.m_mapControlPreview.Name = "m_mapControlPreview";
            this.m_mapControlPreview.RefreshAtTracked = true;
            this.m_mapControlPreview.RefreshInInvalidArea = false;
            this.m_mapControlPreview.RollingWheelWithoutDelay = false;
            this.m_mapControlPreview.SelectionMode = SuperMap.UI.SelectionMode.Disabled;
            this.m_mapControlPreview.SelectionPixelTolerance = 1;
            this.m_mapControlPreview.Size = new System.Drawing.Size(208, 84);
            this.m_mapControlPreview.TabIndex = 0;
            this.m_mapControlPreview.TrackMode = SuperMap.UI.TrackMode.Default;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(298, 244);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 44;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxFontSize
            // 
            this.m_comboBoxFontSize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFontSize.DecimalDigits = 22;
            this.m_comboBoxFontSize.FormattingEnabled = true;
            this.m_comboBoxFontSize.Information = "";
            this.m_comboBoxFontSize.Location = new System.Drawing.Point(96, 72);
            this.m_comboBoxFontSize.Name = "m_comboBoxFontSize";
            this.m_comboBoxFontSize.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxFontSize.TabIndex = 5;
            this.m_comboBoxFontSize.Value = 0D;
            // 
            // m_labelFontSize
            // 
            this.m_labelFontSize.AutoSize = true;
            this.m_labelFontSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontSize.Location = new System.Drawing.Point(13, 77);
            this.m_labelFontSize.Name = "m_labelFontSize";
            this.m_labelFontSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontSize.TabIndex = 4;
            this.m_labelFontSize.Text = "FontSize:";
            // 
            // m_comboBoxFontName
            // 
            this.m_comboBoxFontName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFontName.FormattingEnabled = true;
            this.m_comboBoxFontName.Information = "";
            this.m_comboBoxFontName.ItemHeight = 16;
            this.m_comboBoxFontName.Location = new System.Drawing.Point(96, 18);
            this.m_comboBoxFontName.Name = "m_comboBoxFontName";
            this.m_comboBoxFontName.SelectedFontFamily = "";
            this.m_comboBoxFontName.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxFontName.TabIndex = 1;
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFontEffect.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(235, 12);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(219, 110);
            this.m_groupBoxFontEffect.TabIndex = 16;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxItalic.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxItalic.InformationText = "";
            this.m_checkBoxItalic.Location = new System.Drawing.Point(6, 41);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxItalic.TabIndex = 2;
            this.m_checkBoxItalic.Text = "Italic ";
            this.m_checkBoxItalic.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxFixedSize
            // 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFixedSize.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxFixedSize.InformationText = "";
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(90, 65);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxFixedSize.TabIndex = 5;
            this.m_checkBoxFixedSize.Text = "IsSizeFixed ";
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransparent.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxTransparent.InformationText = "";
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(90, 87);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxTransparent.TabIndex = 7;
            this.m_checkBoxTransparent.Text = "BackTransparent ";
            this.m_checkBoxTransparent.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxOutline
            // 
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOutline.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxOutline.InformationText = "";
            this.m_checkBoxOutline.Location = new System.Drawing.Point(6, 87);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxOutline.TabIndex = 6;
            this.m_checkBoxOutline.Text = "Outline ";
            this.m_checkBoxOutline.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxStrikeout
            // 
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStrikeout.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxStrikeout.InformationText = "";
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(90, 17);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxStrikeout.TabIndex = 1;
            this.m_checkBoxStrikeout.Text = "Strikeout ";
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxShadow
            // 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShadow.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxShadow.InformationText = "";
            this.m_checkBoxShadow.Location = new System.Drawing.Point(6, 65);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxShadow.TabIndex = 4;
            this.m_checkBoxShadow.Text = "Shadow ";
            this.m_checkBoxShadow.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxUnderline
            // 
            this.m_checkBoxUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUnderline.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxUnderline.InformationText = "";
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(90, 41);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxUnderline.TabIndex = 3;
            this.m_checkBoxUnderline.Text = "Underline ";
            this.m_checkBoxUnderline.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxBold
            // 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBold.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxBold.InformationText = "";
            this.m_checkBoxBold.Location = new System.Drawing.Point(6, 17);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold ";
            this.m_checkBoxBold.UseVisualStyleBackColor = false;
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.AlphaEnabled = false;
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(96, 206);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.ShowOtherColor = false;
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(121, 21);
            this.m_colorButtonBackColor.TabIndex = 15;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownFontHeight
            // 
            this.m_numericUpDownFontHeight.DecimalPlaces = 2;
            this.m_numericUpDownFontHeight.Location = new System.Drawing.Point(96, 98);
            this.m_numericUpDownFontHeight.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownFontHeight.Name = "m_numericUpDownFontHeight";
            this.m_numericUpDownFontHeight.Size = new System.Drawing.Size(121, 21);
            this.m_numericUpDownFontHeight.TabIndex = 7;
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontName.Location = new System.Drawing.Point(13, 23);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(65, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = "FontName :";
            // 
            // m_numericUpDownFontWidth
            // 
            this.m_numericUpDownFontWidth.DecimalPlaces = 2;
            this.m_numericUpDownFontWidth.Location = new System.Drawing.Point(96, 125);
            this.m_numericUpDownFontWidth.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownFontWidth.Name = "m_numericUpDownFontWidth";
            this.m_numericUpDownFontWidth.Size = new System.Drawing.Size(121, 21);
            this.m_numericUpDownFontWidth.TabIndex = 9;
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlignment.Location = new System.Drawing.Point(13, 50);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(71, 12);
            this.m_labelAlignment.TabIndex = 2;
            this.m_labelAlignment.Text = "Alignment :";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(13, 211);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelBackColor.TabIndex = 14;
            this.m_labelBackColor.Text = "BackColor :";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(13, 102);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(77, 12);
            this.m_labelHeight.TabIndex = 6;
            this.m_labelHeight.Text = "TextHeight :";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(13, 130);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(71, 12);
            this.m_labelWidth.TabIndex = 8;
            this.m_labelWidth.Text = "TextWidth :";
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Information = "";
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(96, 46);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxAlignment.TabIndex = 3;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(379, 244);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 44;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormTextProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(466, 277);
            this.Controls.Add(this.m_numericUpDownRotation);
            this.Controls.Add(this.m_labelRotation);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_groupBoxPreview);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_comboBoxFontSize);
            this.Controls.Add(this.m_labelFontSize);
            this.Controls.Add(this.m_comboBoxFontName);
            this.Controls.Add(this.m_groupBoxFontEffect);
            this.Controls.Add(this.m_colorButtonBackColor);
            this.Controls.Add(this.m_numericUpDownFontHeight);
            this.Controls.Add(this.m_labelFontName);
            this.Controls.Add(this.m_numericUpDownFontWidth);
            this.Controls.Add(this.m_labelAlignment);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_comboBoxAlignment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTextProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormTextProperty";
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            this.m_groupBoxPreview.ResumeLayout(false);
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
