/*
 * Shows a dialog that loads a SuperMap TextStyle into its controls and, on OK, writes the edited
 * values back into that same object. The caller must assign MapControl before TextStyle, because
 * the TextStyle setter fills the controls at once and the font-size conversion reads
 * MapControl.Map. The font height box and the font size combo box keep each other in step through
 * their change handlers, using FontWrap to convert between map height and font size. Width,
 * rotation, the effect flags, colours, font name and alignment are copied straight across in both
 * directions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _FormSetTextStyle : UIForm
    {
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxFontEffect;
        private UICheckBox m_checkBoxBold;
        private UICheckBox m_checkBoxStrikeout;
        private UICheckBox m_checkBoxItalic;
        private UICheckBox m_checkBoxUnderline;
        private UICheckBox m_checkBoxShadow;
        private UICheckBox m_checkBoxFixedSize;
        private UICheckBox m_checkBoxOutline;
        private UICheckBox m_checkBoxTransparent;
        private UIGroupBox m_groupBoxBasicInfo;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontHeight;
        private UIComboBox m_comboBoxFontSize;
        private UIComboBox m_comboBoxFontName;
        private UIComboBox m_comboBoxAlignment;
        private UILabel m_labelFontName;
        private UILabel m_labelFontSize;
        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UILabel m_labelAlignment;
        private UILabel m_labelRotation;
        private ColorButton m_colorButtonBackColor;
        private UILabel m_labelBackColor;
        private UILabel m_labelForeColor;
        private ColorButton m_colorButtonForeColor;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        /// <summary>
        /// Map control whose Map every font size conversion needs; set it through the MapControl
        /// property before TextStyle.
        /// </summary>
        private SuperMap.UI.MapControl m_mapControl; 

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
        /// Builds two group boxes, one for basic settings and one for effect check boxes, plus OK
        /// and Cancel. Height and width accept 0 to 100000 with two decimals, and rotation accepts
        /// 0 to 360. The font size combo box is editable, so any typed text reaches its TextChanged
        /// handler. Cancel is also the form's CancelButton with DialogResult.Cancel, so Esc closes
        /// the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxFontEffect = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxBold = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxStrikeout = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxItalic = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxUnderline = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShadow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFixedSize = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxOutline = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxBasicInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_colorButtonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_numericUpDownFontWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownFontHeight = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxFontSize = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFontName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxAlignment = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFontName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAlignment = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontSize = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxFontEffect.SuspendLayout();
            this.m_groupBoxBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(0, 125);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(365, 120);
            this.m_groupBoxFontEffect.TabIndex = 1;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
            // 
            // m_checkBoxBold
            // 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.Location = new System.Drawing.Point(12, 20);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold";
            this.m_checkBoxBold.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxStrikeout
            // 
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(188, 20);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxStrikeout.TabIndex = 4;
            this.m_checkBoxStrikeout.Text = "Strikeout";
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.Location = new System.Drawing.Point(12, 46);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxItalic.TabIndex = 1;
            this.m_checkBoxItalic.Text = "Italic";
            this.m_checkBoxItalic.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxUnderline
            // 
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(188, 46);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxUnderline.TabIndex = 5;
            this.m_checkBoxUnderline.Text = "Underline";
            this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxShadow
            // 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.Location = new System.Drawing.Point(12, 72);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxShadow.TabIndex = 2;
            this.m_checkBoxShadow.Text = "Shadow";
            this.m_checkBoxShadow.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxFixedSize
            // 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(188, 72);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxFixedSize.TabIndex = 6;
            this.m_checkBoxFixedSize.Text = "FixedSize";
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxOutline
            // 
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.Location = new System.Drawing.Point(12, 98);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxOutline.TabIndex = 3;
            this.m_checkBoxOutline.Text = "Outline";
            this.m_checkBoxOutline.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(188, 98);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxTransparent.TabIndex = 7;
            this.m_checkBoxTransparent.Text = "Transparent";
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxBasicInfo
            // 
            this.m_groupBoxBasicInfo.Controls.Add(this.m_colorButtonBackColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelBackColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelForeColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_colorButtonForeColor);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownFontWidth);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownRotation);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_numericUpDownFontHeight);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxFontSize);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxFontName);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_comboBoxAlignment);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelFontName);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelHeight);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelWidth);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelAlignment);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelRotation);
            this.m_groupBoxBasicInfo.Controls.Add(this.m_labelFontSize);
            this.m_groupBoxBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_groupBoxBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxBasicInfo.Name = "m_groupBoxBasicInfo";
            this.m_groupBoxBasicInfo.Size = new System.Drawing.Size(365, 119);
            this.m_groupBoxBasicInfo.TabIndex = 0;
            this.m_groupBoxBasicInfo.TabStop = false;
            this.m_groupBoxBasicInfo.Text = "BasicInfo";
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(258, 92);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(100, 21);
            this.m_colorButtonBackColor.TabIndex = 15;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.Location = new System.Drawing.Point(186, 96);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 14;
            this.m_labelBackColor.Text = "BackColor:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(6, 96);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 6;
            this.m_labelForeColor.Text = "ForeColor:";
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(75, 92);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(100, 21);
            this.m_colorButtonForeColor.TabIndex = 7;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownFontWidth
            // 
            this.m_numericUpDownFontWidth.DecimalPlaces = 2;
            this.m_numericUpDownFontWidth.Location = new System.Drawing.Point(258, 39);
            this.m_numericUpDownFontWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownFontWidth.Name = "m_numericUpDownFontWidth";
            this.m_numericUpDownFontWidth.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownFontWidth.TabIndex = 11;
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(258, 65);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownRotation.TabIndex = 13;
            // 
            // m_numericUpDownFontHeight
            // 
            this.m_numericUpDownFontHeight.DecimalPlaces = 2;
            this.m_numericUpDownFontHeight.Location = new System.Drawing.Point(75, 39);
            this.m_numericUpDownFontHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownFontHeight.Name = "m_numericUpDownFontHeight";
            this.m_numericUpDownFontHeight.Size = new System.Drawing.Size(100, 21);
            this.m_numericUpDownFontHeight.TabIndex = 3;
            this.m_numericUpDownFontHeight.ValueChanged += new System.EventHandler(this.m_numericUpDownFontHeight_ValueChanged);
            // 
            // m_comboBoxFontSize
            // 
            this.m_comboBoxFontSize.FormattingEnabled = true;
            this.m_comboBoxFontSize.Location = new System.Drawing.Point(258, 13);
            this.m_comboBoxFontSize.Name = "m_comboBoxFontSize";
            this.m_comboBoxFontSize.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxFontSize.TabIndex = 9;
            this.m_comboBoxFontSize.TextChanged += new System.EventHandler(this.m_comboBoxFontSize_TextChanged);
            // 
            // m_comboBoxFontName
            // 
            this.m_comboBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFontName.FormattingEnabled = true;
            this.m_comboBoxFontName.Location = new System.Drawing.Point(75, 13);
            this.m_comboBoxFontName.Name = "m_comboBoxFontName";
            this.m_comboBoxFontName.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxFontName.TabIndex = 1;
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.DisplayMember = "dfd";
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(75, 66);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(100, 20);
            this.m_comboBoxAlignment.TabIndex = 5;
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.Location = new System.Drawing.Point(6, 18);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = "FontName:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 45);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 2;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(186, 45);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 10;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.Location = new System.Drawing.Point(6, 72);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(65, 12);
            this.m_labelAlignment.TabIndex = 4;
            this.m_labelAlignment.Text = "Alignment:";
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.Location = new System.Drawing.Point(186, 72);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 12;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_labelFontSize
            // 
            this.m_labelFontSize.AutoSize = true;
            this.m_labelFontSize.Location = new System.Drawing.Point(186, 18);
            this.m_labelFontSize.Name = "m_labelFontSize";
            this.m_labelFontSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontSize.TabIndex = 8;
            this.m_labelFontSize.Text = "FontSize:";
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(193, 251);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 2;
            this.m_buttonOk.Text = "ok";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(283, 251);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormSetTextStyle
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(365, 280);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxFontEffect);
            this.Controls.Add(this.m_groupBoxBasicInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(371, 312);
            this.Name = "_FormSetTextStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetTextStyle";
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            this.m_groupBoxBasicInfo.ResumeLayout(false);
            this.m_groupBoxBasicInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownFontHeight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// The style being edited. OK changes this object in place; no copy is made.
        /// </summary>
        private SuperMap.Data.TextStyle m_textStyle;

        public SuperMap.Data.TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
            set
            {
                // The field is stored before the controls are filled, because the size handlers
                // that fire during filling read m_textStyle.IsSizeFixed.
                m_textStyle = value;
                // A null value clears the field but leaves the controls showing the previous
                // values.
                if (value != null)
                {
                    InitializetextStyleSet(m_textStyle, m_mapControl);
                }
            }
        }

        public SuperMap.UI.MapControl MapControl
        {
            get
            {
                return m_mapControl;
            }
            set
            {
                m_mapControl = value;
            }
        }
        /// <summary>
        /// Resources are applied only after InitializeComponent has created the controls they
        /// label. The lists are filled before any TextStyle is assigned, so the font name and
        /// alignment lookups have items to match.
        /// </summary>
        public _FormSetTextStyle()
        {
            InitializeComponent();
            this.InitializeResources();            
            // Each installed font family becomes a plain string item, which is later matched with
            // FindString and read back with ToString.
            foreach (System.Drawing.FontFamily fontFamily in System.Drawing.FontFamily.Families)
            {
                this.m_comboBoxFontName.Items.Add(fontFamily.Name);//填充所有字体名
            }
            this.FillAlignmentInitialize(this.m_comboBoxAlignment);
            this.FillFontSizeInitialize(this.m_comboBoxFontSize);            
            this.m_colorButtonForeColor.Click += new System.EventHandler(m_colorButtonForeColor_Click);
            this.m_colorButtonBackColor.Click += new System.EventHandler(m_colorButtonBackColor_Click);
            this.m_colorButtonForeColor.ColorChanged += new System.EventHandler(m_colorButtonForeColor_ColorChanged);
            this.m_colorButtonBackColor.ColorChanged += new System.EventHandler(m_colorButtonBackColor_ColorChanged);
        }
        /// <summary>
        /// Replaces the placeholder English captions with localized resource strings; any failure
        /// is only written to debug output, leaving the placeholders.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = ControlsResources.String_Form_SetTextStyle;
                this.m_groupBoxBasicInfo.Text = ControlsResources.String_GroupBox_BaseInfo;
                this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
                this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
                this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
                this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
                this.m_checkBoxOutline.Text = ControlsResources.String_Outline;
                this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
                this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
                // This check box is inverted when read or written: checked means BackOpaque is
                // false.
                this.m_checkBoxTransparent.Text = CoreResources.String_BackOpaque;
                this.m_checkBoxUnderline.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
                this.m_labelAlignment.Text = ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
                this.m_labelBackColor.Text = CoreResources.String_Label_BackColor;
                this.m_labelFontName.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontName;
                this.m_labelForeColor.Text = ControlsResources.String_Label_TextStyleForeColor;
                this.m_labelHeight.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
                this.m_labelRotation.Text = ControlsResources.String_Label_SymbolAngle;
                this.m_labelFontSize.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontSize;
                this.m_labelWidth.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;
                this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }




        /// <summary>
        /// The two ColorChanged handlers are empty; a colour is read only when OK is pressed.
        /// </summary>
        private void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
        {
        }

        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// When the form is hosted inside a ToolStripDropDown, turning off AutoClose stops the
        /// drop-down from closing itself while the colour button takes focus. A standalone form has
        /// no such parent, so nothing changes.
        /// </summary>
        private void m_colorButtonBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown Parent = this.Parent as ToolStripDropDown;
                if (Parent != null)
                {
                    Parent.AutoClose = false;
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }            
        }

        /// <summary>
        /// Same as the back colour handler, for the fore colour button.
        /// </summary>
        private void m_colorButtonForeColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown Parent = this.Parent as ToolStripDropDown;
                if (Parent != null)
                {
                    Parent.AutoClose = false;
                }
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }




        /// <summary>
        /// DialogResult is set only after returntextStyle succeeds. If it throws, for example
        /// because no TextStyle was assigned, the exception goes to debug output and the dialog
        /// stays open.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.returntextStyle();
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Leaves m_textStyle untouched, so the caller keeps its original values.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies every control back into m_textStyle. The font size combo box is not read here; it
        /// affects the result only through the height box, which its handler has already updated.
        /// </summary>
        private void returntextStyle()
        {
            this.m_textStyle.Bold = this.m_checkBoxBold.Checked;
            this.m_textStyle.Strikeout = this.m_checkBoxStrikeout.Checked;
            this.m_textStyle.Italic = this.m_checkBoxItalic.Checked;
            this.m_textStyle.Underline = this.m_checkBoxUnderline.Checked;
            this.m_textStyle.Shadow = this.m_checkBoxShadow.Checked;
            this.m_textStyle.IsSizeFixed = this.m_checkBoxFixedSize.Checked;
            this.m_textStyle.Outline = this.m_checkBoxOutline.Checked;
            // Inverse of the check box, matching how InitializetextStyleSet loads it.
            this.m_textStyle.BackOpaque = !(this.m_checkBoxTransparent.Checked);
            // With no font selected, as when FindString found no match, the style keeps its
            // existing font name.
            if (this.m_comboBoxFontName.SelectedItem != null)
            {
                this.m_textStyle.FontName = this.m_comboBoxFontName.SelectedItem.ToString();
            }

            if (this.m_comboBoxAlignment.SelectedItem != null)
            {
                // Each alignment item carries its TextAlignment value in Data, as added by
                // FillAlignmentInitialize.
                this.m_textStyle.Alignment = (SuperMap.Data.TextAlignment)(this.m_comboBoxAlignment.SelectedItem as ComboBoxItem).Data;
            }
            this.m_textStyle.ForeColor = this.m_colorButtonForeColor.Color;
            this.m_textStyle.BackColor = this.m_colorButtonBackColor.Color;

            // Decimal to double, so a height of 4.23 in the box is stored as FontHeight 4.23 with
            // no unit conversion; the factor of 10 is applied only in the size conversions.
            this.m_textStyle.FontHeight = System.Convert.ToDouble(this.m_numericUpDownFontHeight.Value);
            this.m_textStyle.FontWidth = System.Convert.ToDouble(this.m_numericUpDownFontWidth.Value);
            this.m_textStyle.Rotation = System.Convert.ToDouble(this.m_numericUpDownRotation.Value);


        }
        //把样式的风格传入界面
        private void InitializetextStyleSet(SuperMap.Data.TextStyle textStyle, SuperMap.UI.MapControl mapControl)
        {
            // Fields are loaded in order inside one try block, so an exception stops all later
            // fields from loading. For example, a null map control or a FontHeight above 100000
            // leaves alignment, width and rotation unloaded.
            try
            {
                this.m_checkBoxBold.Checked = textStyle.Bold;
                this.m_checkBoxStrikeout.Checked = textStyle.Strikeout;
                this.m_checkBoxItalic.Checked = textStyle.Italic;
                this.m_checkBoxUnderline.Checked = textStyle.Underline;
                this.m_checkBoxShadow.Checked = textStyle.Shadow;
                this.m_checkBoxFixedSize.Checked = textStyle.IsSizeFixed;
                this.m_checkBoxOutline.Checked = textStyle.Outline;
                this.m_checkBoxTransparent.Checked = !textStyle.BackOpaque;
                this.m_colorButtonBackColor.Color = textStyle.BackColor;
                this.m_colorButtonForeColor.Color = textStyle.ForeColor;
                // FindString does a prefix match and returns -1 when nothing matches, which clears
                // the selection.
                this.m_comboBoxFontName.SelectedIndex = this.m_comboBoxFontName.FindString(textStyle.FontName);
                //fontsize:TextStyle.FontHeight
                double dFontSize = FontWrap.MapHeightToFontSize(textStyle.FontHeight * 10, mapControl.Map, textStyle.IsSizeFixed);//注意把单位cm转化为mm
                this.m_comboBoxFontSize.Text = dFontSize.ToString("0.00");
                // Selects the first item whose Data equals the style's alignment; with no match,
                // the current selection is kept.
                foreach (ComboBoxItem item in this.m_comboBoxAlignment.Items)
                {
                    if ((TextAlignment)item.Data == textStyle.Alignment)
                    {
                        this.m_comboBoxAlignment.SelectedItem = item;
                        break;
                    }
                }
                this.m_numericUpDownFontHeight.Value = System.Convert.ToDecimal(textStyle.FontHeight);
                this.m_numericUpDownFontWidth.Value = System.Convert.ToDecimal(textStyle.FontWidth);
                // Rotation must lie between 0 and 360 or the assignment throws; it is the last
                // field loaded, so nothing else is lost.
                this.m_numericUpDownRotation.Value = System.Convert.ToDecimal(textStyle.Rotation);
            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Adds twelve items, one for each combination of top, baseline, bottom or middle with
        /// left, centre or right. Each item pairs the enum value with its localized caption, and
        /// the Data field is what the rest of the form compares and stores.
        /// </summary>
        private void FillAlignmentInitialize(ComboBox comboBox)
        {
            try
            {
                ComboBoxItem alignmentItem = new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BaselineLeft, ControlsResources.String_TextAlignment_LeftBaseline);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BaselineCenter, ControlsResources.String_TextAlignment_MidBaseline);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BaselineRight, ControlsResources.String_TextAlignment_RightBaseline);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid);
                comboBox.Items.Add(alignmentItem);
                alignmentItem = new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid);
                comboBox.Items.Add(alignmentItem);                
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }
        /// <summary>
        /// Preset sizes for the editable drop-down; a typed value is also accepted and converted by
        /// the TextChanged handler.
        /// </summary>
        private void FillFontSizeInitialize(System.Windows.Forms.ComboBox comboBox)
        {
            try
            {
                string[] strFontSize = new string[] { "1", "2", "3", "4", "5", "5.5", "6.5", "7.5", "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };
                foreach (string fontSize in strFontSize)
                {
                    comboBox.Items.Add(fontSize);
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace); 
            } 
        }

        /// <summary>
        /// A positive height converts to a font size shown with two decimals. Zero is not allowed
        /// as a height: the box is instead reset from the current font size text, and because the
        /// value changes this handler runs again with a positive value. If the map control, style
        /// or size text is missing or not a number, the exception is written to debug output and
        /// nothing changes.
        /// </summary>
        private void m_numericUpDownFontHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Data.TextStyle mTextStyle = this.m_textStyle;
                double current = System.Convert.ToDouble(this.m_numericUpDownFontHeight.Value);
                double historical = 0;
                if (current > 0)
                {
                    // Each size update raises the combo box's TextChanged, which converts back to
                    // a height; the two handlers keep firing into each other until a value stops
                    // changing.
                    double dFontSize = FontWrap.MapHeightToFontSize(current * 10, this.m_mapControl.Map, mTextStyle.IsSizeFixed);//注意把单位cm转化为mm
                    this.m_comboBoxFontSize.Text = dFontSize.ToString("0.00");
                }
                else
                {
                    double dFontSize = System.Convert.ToDouble(this.m_comboBoxFontSize.Text);
                    historical = FontWrap.FontSizeToMapHeight(dFontSize, this.m_mapControl.Map, mTextStyle.IsSizeFixed);
                    // Example: if FontSizeToMapHeight returns 42.3, the box shows 4.23, as the
                    // division undoes the multiply used on the other path.
                    this.m_numericUpDownFontHeight.Value = System.Convert.ToDecimal(historical / 10);
                }

            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Mirrors the height handler. A positive typed size becomes a map height divided by 10 and
        /// shown in the height box. A size of zero or less is replaced by the size computed from
        /// the current height.
        /// </summary>
        private void m_comboBoxFontSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Data.TextStyle mTextStyle = this.m_textStyle;
                double current = System.Convert.ToDouble(this.m_numericUpDownFontHeight.Value);
                double historical = 0;
                if (System.Convert.ToDouble(this.m_comboBoxFontSize.Text) > 0)
                {
                    double dFontSize = System.Convert.ToDouble(this.m_comboBoxFontSize.Text);
                    historical = FontWrap.FontSizeToMapHeight(dFontSize, this.m_mapControl.Map, mTextStyle.IsSizeFixed);
                    // A result above 100000 after the division throws when assigned to the height
                    // box, and the height stays unchanged.
                    this.m_numericUpDownFontHeight.Value = System.Convert.ToDecimal(historical / 10);
                }
                else
                {
                    double dFontSize = FontWrap.MapHeightToFontSize(current * 10, this.m_mapControl.Map, mTextStyle.IsSizeFixed);//注意把单位cm转化为mm
                    this.m_comboBoxFontSize.Text = dFontSize.ToString("0.00");
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Debug.WriteLine(exception.StackTrace);
            }
        }
    }
}
