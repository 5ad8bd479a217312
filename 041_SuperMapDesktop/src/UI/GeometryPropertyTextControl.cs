/*
 * Edits the style, text and rotation of a GeoText taken from the base class's Geometry or from a
 * Recordset. FillInfo loads a working copy and an untouched snapshot, then fills the controls.
 * Each control handler writes its value into the working copy and redraws a preview text in the
 * small MapControl's tracking layer. Font size, the height box and map units are converted through
 * FontWrap against the bound map or layout, and a Drawn event on that object re-derives the
 * displayed sizes. Apply writes the working copy to the recordset, either whole or as only the
 * style fields that differ from the snapshot. The m_initial flag must be raised around any
 * programmatic control update so the handlers neither write back nor mark the panel modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using System.ComponentModel.Design;
using SuperMap.Desktop;
using SuperMap.Layout;
using Geometry = SuperMap.Data.Geometry;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Inherits IsEditable, m_isEditable, IsModifyed, Geometry, AutoDisposeGeometry and the
    /// property-changed event from GeometryPropertyControlBase. This class adds the text controls,
    /// the size conversions and the writes to the recordset.
    /// </summary>
    internal class GeometryPropertyTextControl : GeometryPropertyControlBase
    {
        #region 界面控件
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeight;
        private UILabel m_labelFontName;
        private System.Windows.Forms.NumericUpDown m_numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private UILabel m_labelAlignment;
        private UILabel m_labelBackColor;
        private UILabel m_labelForeColor;
        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UIComboBox m_comboBoxAlignment;
        private UILabel m_labelRotation;
        private UILabel m_labelChildPart;
        private UIComboBox m_comboBoxChildPart;
        private UILabel m_labelText;
        private UIGroupBox groupBox1;
        private UITextBox m_textBoxText;
        private ComboBoxFont m_comboBoxName;
        private ComboBoxNumeric m_comboBoxSize;
        private UILabel m_labelSize;
        private UIButton m_customizeButtonReset;
        private UIButton m_customizeButtonApply;
        private UIGroupBox m_groupBoxPreview;
        private SuperMap.UI.MapControl m_mapControlPreview;
        private UIGroupBox m_groupBoxChildPart;
        private UIGroupBox groupBox2;
        private UICheckBox m_checkBoxApplyRotationOnChildPart;
        private UILabel m_labelStringAlignment;
        private UIComboBox m_comboBoxStrAlignment;
        #endregion

        /// <summary>
        /// Working copy that every handler edits. FillInfo replaces and disposes it,
        /// SetTrackingLayerGeoText previews it, and Apply writes it, or its changed style fields,
        /// to the recordset.
        /// </summary>
        private GeoText m_currentGeoText;
        /// <summary>
        /// Clone of the working copy, taken in FillInfo before any edit. ApplyTextStyle(GeoText)
        /// compares the working style against it to find which fields the user changed.
        /// </summary>
        private GeoText m_currentGeoTextOriginal;
        /// <summary>
        /// 默认光标
        /// </summary>
        private System.Windows.Forms.Cursor m_defaultCursor;
        /// <summary>
        /// Suppression flag: while it is true, control handlers do not write into the working copy,
        /// so values set by code are not echoed back as edits. The constructor, FillInfo,
        /// ChangeFontSizeWithMapObject and Apply raise it. FillInfo, ChangeFontSizeWithMapObject,
        /// the Drawn handlers and some size handlers clear it.
        /// </summary>
        private bool m_initial;
        /// <summary>
        /// Upper bound of the font-size box for fixed-size text, computed in FillInfo as ceil(255 ×
        /// 0.283 × 100) × 0.01 = ceil(7216.5) × 0.01 = 72.17.
        /// </summary>
        private double m_maxSize;
        /// <summary>
        /// Map or MapLayout passed to every FontWrap conversion between map units and font size; it
        /// is set only through the MapObject property.
        /// </summary>
        private object m_mapObject;
        private Recordset m_recordset;
        /// <summary>
        /// Shows validation icons beside the height, width, rotation and size inputs; the icons are
        /// cleared when a later value converts successfully.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Factor between the height box and the font size: size = height × 0.283 and height = size
        /// ÷ 0.283. A height of 100 gives size 28.3, and a size of 10 gives a height of about
        /// 35.34.
        /// </summary>
        private double m_heightToSizeRatio = 0.283;
        /// <summary>
        /// Largest height for fixed-size text, used only to derive m_maxSize; the handlers and
        /// Apply compare against the literal 255 instead.
        /// </summary>
        private double m_maxHeight = 255d;

        /// <summary>
        /// Disposes only the designer container; the preview map and the geometries are released in
        /// the Disposed handler.
        /// </summary>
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
        /// Designer layout. The rotation box accepts 0 to 360 with one decimal, and the height and
        /// width boxes take two decimals with a minimum of 0. Code must keep assigned values inside
        /// these ranges, because NumericUpDown rejects a Value outside Minimum and Maximum. Only
        /// the size combo's SelectedIndexChanged is wired here; the other handlers are attached in
        /// RegisterEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxFontEffect = new UIGroupBox();
            this.m_checkBoxItalic = new UICheckBox();
            this.m_checkBoxFixedSize = new UICheckBox();
            this.m_checkBoxTransparent = new UICheckBox();
            this.m_checkBoxOutline = new UICheckBox();
            this.m_checkBoxStrikeout = new UICheckBox();
            this.m_checkBoxShadow = new UICheckBox();
            this.m_checkBoxUnderline = new UICheckBox();
            this.m_checkBoxBold = new UICheckBox();
            this.m_colorButtonForeColor = new ColorButton();
            this.m_colorButtonBackColor = new ColorButton();
            this.m_numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.m_labelFontName = new UILabel();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_labelAlignment = new UILabel();
            this.m_labelBackColor = new UILabel();
            this.m_labelForeColor = new UILabel();
            this.m_labelHeight = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_comboBoxAlignment = new UIComboBox();
            this.m_labelRotation = new UILabel();
            this.m_labelChildPart = new UILabel();
            this.m_comboBoxChildPart = new UIComboBox();
            this.m_labelText = new UILabel();
            this.groupBox1 = new UIGroupBox();
            this.m_textBoxText = new UITextBox();
            this.m_comboBoxName = new ComboBoxFont();
            this.m_comboBoxSize = new ComboBoxNumeric();
            this.m_labelSize = new UILabel();
            this.m_customizeButtonReset = new UIButton();
            this.m_customizeButtonApply = new UIButton();
            this.m_groupBoxPreview = new UIGroupBox();
            this.m_mapControlPreview = new SuperMap.UI.MapControl();
            this.m_groupBoxChildPart = new UIGroupBox();
            this.groupBox2 = new UIGroupBox();
            this.m_checkBoxApplyRotationOnChildPart = new UICheckBox();
            this.m_labelStringAlignment = new UILabel();
            this.m_comboBoxStrAlignment = new UIComboBox();
            this.m_groupBoxFontEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            this.m_groupBoxPreview.SuspendLayout();
            this.m_groupBoxChildPart.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFontEffect.Controls.Add(this.m_comboBoxStrAlignment);
            this.m_groupBoxFontEffect.Controls.Add(this.m_labelStringAlignment);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(235, 3);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(214, 136);
            this.m_groupBoxFontEffect.TabIndex = 2;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
            // 
            // m_labelStringAlignment
            // 
            this.m_labelStringAlignment.AutoSize = true;
            this.m_labelStringAlignment.Location = new System.Drawing.Point(7, 110);
            this.m_labelStringAlignment.Name = "m_labelStringAlignment";
            this.m_labelStringAlignment.Size = new System.Drawing.Size(65, 12);
            this.m_labelStringAlignment.TabIndex = 8;
            this.m_labelStringAlignment.Text = "Alignment:";
            // 
            // m_comboBoxStrAlignment
            // 
            this.m_comboBoxStrAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStrAlignment.FormattingEnabled = true;
            this.m_comboBoxStrAlignment.Location = new System.Drawing.Point(87, 107);
            this.m_comboBoxStrAlignment.Name = "comboBox1";
            this.m_comboBoxStrAlignment.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxStrAlignment.TabIndex = 9;
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxItalic.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxFixedSize.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxTransparent.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxOutline.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxStrikeout.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxShadow.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxUnderline.InformationMode = UICheckBox.InformationType.None;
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
            this.m_checkBoxBold.InformationMode = UICheckBox.InformationType.None;
            this.m_checkBoxBold.InformationText = "";
            this.m_checkBoxBold.Location = new System.Drawing.Point(6, 17);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold ";
            this.m_checkBoxBold.UseVisualStyleBackColor = false;
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.AlphaEnabled = false;
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(96, 141);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.ShowOtherColor = false;
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(121, 21);
            this.m_colorButtonForeColor.TabIndex = 16;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.AlphaEnabled = false;
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(96, 166);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.ShowOtherColor = false;
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(121, 21);
            this.m_colorButtonBackColor.TabIndex = 12;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownHeight
            // 
            this.m_numericUpDownHeight.DecimalPlaces = 2;
            this.m_numericUpDownHeight.Location = new System.Drawing.Point(96, 87);
            this.m_numericUpDownHeight.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownHeight.Name = "m_numericUpDownHeight";
            this.m_numericUpDownHeight.Size = new System.Drawing.Size(121, 21);
            this.m_numericUpDownHeight.TabIndex = 8;
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontName.Location = new System.Drawing.Point(13, 10);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(65, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = "FontName :";
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.DecimalPlaces = 2;
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(96, 114);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(121, 21);
            this.m_numericUpDownWidth.TabIndex = 10;
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.DecimalPlaces = 1;
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(90, 17);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(118, 21);
            this.m_numericUpDownRotation.TabIndex = 14;
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlignment.Location = new System.Drawing.Point(13, 37);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(71, 12);
            this.m_labelAlignment.TabIndex = 5;
            this.m_labelAlignment.Text = "Alignment :";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(13, 170);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelBackColor.TabIndex = 11;
            this.m_labelBackColor.Text = "BackColor :";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(13, 145);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(71, 12);
            this.m_labelForeColor.TabIndex = 15;
            this.m_labelForeColor.Text = "ForeColor :";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(13, 91);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(77, 12);
            this.m_labelHeight.TabIndex = 7;
            this.m_labelHeight.Text = "TextHeight :";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(13, 116);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(71, 12);
            this.m_labelWidth.TabIndex = 9;
            this.m_labelWidth.Text = "TextWidth :";
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Information = "";
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(96, 34);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxAlignment.TabIndex = 6;
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(7, 18);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(65, 12);
            this.m_labelRotation.TabIndex = 13;
            this.m_labelRotation.Text = "Rotation :";
            // 
            // m_labelChildPart
            // 
            this.m_labelChildPart.AutoSize = true;
            this.m_labelChildPart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelChildPart.Location = new System.Drawing.Point(4, 23);
            this.m_labelChildPart.Name = "m_labelChildPart";
            this.m_labelChildPart.Size = new System.Drawing.Size(65, 12);
            this.m_labelChildPart.TabIndex = 17;
            this.m_labelChildPart.Text = "ChildPart:";
            // 
            // m_comboBoxChildPart
            // 
            this.m_comboBoxChildPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxChildPart.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxChildPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxChildPart.FormattingEnabled = true;
            this.m_comboBoxChildPart.Information = "";
            this.m_comboBoxChildPart.Location = new System.Drawing.Point(90, 20);
            this.m_comboBoxChildPart.Name = "m_comboBoxChildPart";
            this.m_comboBoxChildPart.Size = new System.Drawing.Size(108, 20);
            this.m_comboBoxChildPart.TabIndex = 18;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.BackColor = System.Drawing.Color.Transparent;
            this.m_labelText.Location = new System.Drawing.Point(4, 47);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(77, 12);
            this.m_labelText.TabIndex = 20;
            this.m_labelText.Text = "TextContent:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(6, 342);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 8);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // m_textBoxText
            // 
            this.m_textBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxText.Information = "";
            this.m_textBoxText.Location = new System.Drawing.Point(6, 62);
            this.m_textBoxText.Multiline = true;
            this.m_textBoxText.Name = "m_textBoxText";
            this.m_textBoxText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxText.Size = new System.Drawing.Size(192, 75);
            this.m_textBoxText.TabIndex = 21;
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Information = "";
            this.m_comboBoxName.ItemHeight = 16;
            this.m_comboBoxName.Location = new System.Drawing.Point(96, 7);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.SelectedFontFamily = "";
            this.m_comboBoxName.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxName.TabIndex = 1;
            // 
            // m_comboBoxSize
            // 
            this.m_comboBoxSize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSize.DecimalDigits = 22;
            this.m_comboBoxSize.FormattingEnabled = true;
            this.m_comboBoxSize.Information = "";
            this.m_comboBoxSize.Location = new System.Drawing.Point(96, 60);
            this.m_comboBoxSize.Name = "m_comboBoxSize";
            this.m_comboBoxSize.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxSize.TabIndex = 4;
            this.m_comboBoxSize.Text = "";
            this.m_comboBoxSize.Value = 0D;
            this.m_comboBoxSize.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSize_SelectedIndexChanged);
            // 
            // m_labelSize
            // 
            this.m_labelSize.AutoSize = true;
            this.m_labelSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSize.Location = new System.Drawing.Point(13, 63);
            this.m_labelSize.Name = "m_labelSize";
            this.m_labelSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelSize.TabIndex = 3;
            this.m_labelSize.Text = "FontSize:";
            // 
            // m_customizeButtonReset
            // 
            this.m_customizeButtonReset.Location = new System.Drawing.Point(288, 356);
            this.m_customizeButtonReset.Name = "m_customizeButtonReset";
            this.m_customizeButtonReset.Size = new System.Drawing.Size(75, 23);
            this.m_customizeButtonReset.TabIndex = 23;
            this.m_customizeButtonReset.Text = "Reset";
            this.m_customizeButtonReset.UseVisualStyleBackColor = true;
            // 
            // m_customizeButtonApply
            // 
            this.m_customizeButtonApply.Location = new System.Drawing.Point(369, 356);
            this.m_customizeButtonApply.Name = "m_customizeButtonApply";
            this.m_customizeButtonApply.Size = new System.Drawing.Size(75, 23);
            this.m_customizeButtonApply.TabIndex = 24;
            this.m_customizeButtonApply.Text = "Apply";
            this.m_customizeButtonApply.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPreview.Controls.Add(this.m_mapControlPreview);
            this.m_groupBoxPreview.Location = new System.Drawing.Point(7, 191);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new System.Drawing.Size(220, 116);
            this.m_groupBoxPreview.TabIndex = 19;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = "Preview";
            // 
            // m_mapControlPreview
            // 
            this.m_mapControlPreview.Action = SuperMap.UI.Action.Select2;
            this.m_mapControlPreview.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_mapControlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_mapControlPreview.InteractionMode = SuperMap.UI.InteractionMode.Default;
            this.m_mapControlPreview.IsCursorCustomized = false;
            this.m_mapControlPreview.IsWaitCursorEnabled = true;
            this.m_mapControlPreview.Location = new System.Drawing.Point(8, 17);
            this.m_mapControlPreview.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.m_mapControlPreview.MarginPanEnabled = true;
            this.m_mapControlPreview.MarginPanPercent = 0.5D;
            this.m_mapControlPreview.Name = "m_mapControlPreview";
            this.m_mapControlPreview.RefreshAtTracked = true;
            this.m_mapControlPreview.RefreshInInvalidArea = false;
            this.m_mapControlPreview.RollingWheelWithoutDelay = false;
            this.m_mapControlPreview.SelectionMode = SuperMap.UI.SelectionMode.ContainInnerPoint;
            this.m_mapControlPreview.SelectionPixelTolerance = 1;
            this.m_mapControlPreview.Size = new System.Drawing.Size(202, 93);
            this.m_mapControlPreview.TabIndex = 0;
            this.m_mapControlPreview.TrackMode = SuperMap.UI.TrackMode.Edit;
            // 
            // m_groupBoxChildPart
            // 
            this.m_groupBoxChildPart.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxChildPart.Controls.Add(this.m_textBoxText);
            this.m_groupBoxChildPart.Controls.Add(this.m_labelText);
            this.m_groupBoxChildPart.Controls.Add(this.m_comboBoxChildPart);
            this.m_groupBoxChildPart.Controls.Add(this.m_labelChildPart);
            this.m_groupBoxChildPart.Location = new System.Drawing.Point(5, 45);
            this.m_groupBoxChildPart.Name = "m_groupBoxChildPart";
            this.m_groupBoxChildPart.Size = new System.Drawing.Size(204, 143);
            this.m_groupBoxChildPart.TabIndex = 25;
            this.m_groupBoxChildPart.TabStop = false;
            this.m_groupBoxChildPart.Text = "childPart";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.m_numericUpDownRotation);
            this.groupBox2.Controls.Add(this.m_labelRotation);
            this.groupBox2.Controls.Add(this.m_groupBoxChildPart);
            this.groupBox2.Location = new System.Drawing.Point(235, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 193);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // m_checkBoxApplyRotationOnChildPart
            // 
            this.m_checkBoxApplyRotationOnChildPart.AutoSize = true;
            this.m_checkBoxApplyRotationOnChildPart.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxApplyRotationOnChildPart.InformationMode = UICheckBox.InformationType.None;
            this.m_checkBoxApplyRotationOnChildPart.InformationText = "";
            this.m_checkBoxApplyRotationOnChildPart.Location = new System.Drawing.Point(241, 146);
            this.m_checkBoxApplyRotationOnChildPart.Name = "m_checkBoxApplyRotationOnChildPart";
            this.m_checkBoxApplyRotationOnChildPart.Size = new System.Drawing.Size(168, 16);
            this.m_checkBoxApplyRotationOnChildPart.TabIndex = 15;
            this.m_checkBoxApplyRotationOnChildPart.Text = "ApplyRotationOnChildPart";
            this.m_checkBoxApplyRotationOnChildPart.UseVisualStyleBackColor = false;
            // 
            // GeometryPropertyTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_checkBoxApplyRotationOnChildPart);
            this.Controls.Add(this.m_colorButtonForeColor);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_groupBoxPreview);
            this.Controls.Add(this.m_customizeButtonApply);
            this.Controls.Add(this.m_customizeButtonReset);
            this.Controls.Add(this.m_comboBoxSize);
            this.Controls.Add(this.m_labelSize);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_groupBoxFontEffect);
            this.Controls.Add(this.m_colorButtonBackColor);
            this.Controls.Add(this.m_numericUpDownHeight);
            this.Controls.Add(this.m_labelFontName);
            this.Controls.Add(this.m_numericUpDownWidth);
            this.Controls.Add(this.m_labelAlignment);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_comboBoxAlignment);
            this.MinimumSize = new System.Drawing.Size(454, 354);
            this.Name = "GeometryPropertyTextControl";
            this.Size = new System.Drawing.Size(454, 382);
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            this.m_groupBoxPreview.ResumeLayout(false);
            this.m_groupBoxChildPart.ResumeLayout(false);
            this.m_groupBoxChildPart.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 字体大小换算所用的地图或布局对象
        /// </summary>
        public object MapObject
        {
            get
            {
                return m_mapObject;
            }
            set
            {
                // Null and the object already set are ignored, so assigning null leaves the
                // current map or layout in place and still subscribed.
                if (value != null && m_mapObject != value)
                {
                    // Unhooks the previous map or layout first, so its redraws stop recomputing
                    // this panel's sizes.
                    Map oldMap = m_mapObject as Map;
                    if (oldMap != null)
                    {
                        oldMap.Drawn -= new MapDrawnEventHandler(map_Drawn);
                    }
                    MapLayout oldLayout = m_mapObject as MapLayout;
                    if (oldLayout != null)
                    {
                        oldLayout.Drawn -= new MapLayoutDrawnEventHandler(mapLayout_Drawn);
                    }

                    m_mapObject = value;

                    // Only a Map or a MapLayout gets a Drawn handler. Any other object is stored
                    // and used for conversions, but a redraw of it triggers no recomputation.
                    Map newMap = m_mapObject as Map;
                    if (newMap != null)
                    {
                        newMap.Drawn += new MapDrawnEventHandler(map_Drawn);
                    }
                    MapLayout newLayout = m_mapObject as MapLayout;
                    if (newLayout != null)
                    {
                        newLayout.Drawn += new MapLayoutDrawnEventHandler(mapLayout_Drawn);
                    }
                    // Recomputes at once, so the boxes show the stored FontHeight converted
                    // against the new object.
                    OnMapObjectChanged();
                }
            }
        }

        /// <summary>
        /// 正在编辑的记录集
        /// </summary>
        public Recordset Recordset
        {
            get
            {
                return m_recordset;
            }
            set
            {
                // Setting the recordset also replaces the base Geometry with the geometry at the
                // recordset's current position, so the value must be non-null.
                m_recordset = value;
                Geometry = m_recordset.GetGeometry();
            }
        }

        /// <summary>
        /// Builds the layout, prepares the preview map, wires the handlers and fills the combo
        /// lists. The values are loaded later by FillInfo, and any exception during construction is
        /// swallowed.
        /// </summary>
        public GeometryPropertyTextControl()
        {
            try
            {
                InitializeComponent();

                IsEditable = true;
                // Starts suppressed, so events raised while the controls are populated do not edit
                // a geometry; the first Drawn event or FillInfo clears the flag.
                this.m_initial = true;
                // A 200 × 200 view from the origin gives the preview a fixed frame; the preview
                // text is placed at its center.
                this.m_mapControlPreview.Map.ViewBounds = new Rectangle2D(new Point2D(0, 0), new Point2D(200, 200));
                this.m_mapControlPreview.InteractionMode = InteractionMode.View;
                this.m_mapControlPreview.MouseEnter += new EventHandler(m_mapControlPreview_MouseEnter);
                this.m_mapControlPreview.MouseLeave += new EventHandler(m_mapControlPreview_MouseLeave);
                this.m_mapControlPreview.ShowPermissionLogo = false;
                // Saves the shared Select2 cursor so that MouseLeave can restore it after
                // MouseEnter has replaced it.
                this.m_defaultCursor = MapControl.Cursors.Select2;

                // 初始化日志错误
                m_errorProvider = new ErrorProvider();

                // 注册事件
                this.Load += new EventHandler(GeometryPropertyTextControl_Load);
                // Disposal of the geometries and of the preview map happens in this handler, not
                // in the Dispose override.
                this.Disposed += new EventHandler(GeometryPropertyTextControl_Disposed);
                m_customizeButtonApply.Click += new EventHandler(m_customizeButtonApply_Click);
                m_customizeButtonReset.Click += new EventHandler(m_customizeButtonReset_Click);

                // 注册感知变化事件
                RegisterEvent();
                // 初始化内容
                InitializeControl();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resource strings are applied on Load and replace the designer's placeholder captions.
        /// </summary>
        void GeometryPropertyTextControl_Load(object sender, System.EventArgs e)
        {
            ProcessUIString();
        }

        #region 默认光标控制
        void m_mapControlPreview_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the cursor saved in the constructor.
            MapControl.Cursors.Select2 = this.m_defaultCursor;
        }

        void m_mapControlPreview_MouseEnter(object sender, EventArgs e)
        {
            // Cursors.Select2 is reached through the MapControl type, so the arrow applies
            // wherever that cursor is read until MouseLeave restores it; the refresh makes the
            // change visible right away.
            MapControl.Cursors.Select2 = System.Windows.Forms.Cursors.Arrow;
            ((MapControl)sender).Refresh();
        }
        #endregion
        /// <summary>
        /// 处理界面文本
        /// </summary>
        private void ProcessUIString()
        {
            // The string-alignment label and the text-alignment label receive the same resource
            // text. If an assignment throws, the catch leaves the remaining captions at their
            // designer values.
            try
            {
                m_customizeButtonApply.Text = Desktop.Properties.Resources.String_Button_Apply;
                m_customizeButtonReset.Text = Desktop.UI.Properties.ControlsResources.String_Button_ReSet;
                m_checkBoxBold.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
                m_checkBoxFixedSize.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
                m_checkBoxItalic.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
                m_checkBoxOutline.Text = Desktop.UI.Properties.ControlsResources.String_Outline;
                m_checkBoxShadow.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
                m_checkBoxStrikeout.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
                m_checkBoxTransparent.Text = Desktop.Properties.CoreResources.String_BackOpaque;
                m_checkBoxUnderline.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
                m_labelStringAlignment.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
                m_checkBoxApplyRotationOnChildPart.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_CheckBoxApplyRotationOnCurrentChildPart;
                m_labelAlignment.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
                m_labelBackColor.Text = Desktop.Properties.CoreResources.String_Label_BackColor;
                m_labelChildPart.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelChildPart;
                m_labelFontName.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelFontName;
                m_labelForeColor.Text = Desktop.UI.Properties.ControlsResources.String_Label_TextStyleForeColor;
                m_labelHeight.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
                m_labelRotation.Text = Desktop.UI.Properties.ControlsResources.String_Label_SymbolAngle;
                m_labelSize.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelFontSize;
                m_labelText.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelText;
                m_labelWidth.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;
                m_groupBoxFontEffect.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
                m_groupBoxPreview.Text = Desktop.UI.Properties.ControlsResources.String_Preview;
                m_groupBoxChildPart.Text = Desktop.UI.Properties.ControlsResources.String_GeometryPropertyTextControl_GroupBoxChildPart;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                // The font list is filled first. Its drop-down height is capped at half the panel
                // height; for example, a 382-pixel panel limits it to 191 pixels.
                m_comboBoxName.InitializeFontComboBox();
                m_comboBoxName.DropDownHeight = Math.Min(m_comboBoxName.DropDownHeight, this.Height / 2);

                // The preset sizes are strings. Picking one fires
                // m_comboBoxSize_SelectedIndexChanged, which parses the text into Value.
                m_comboBoxSize.Items.Clear();
                m_comboBoxSize.Items.Add("1");
                m_comboBoxSize.Items.Add("2");
                m_comboBoxSize.Items.Add("3");
                m_comboBoxSize.Items.Add("4");
                m_comboBoxSize.Items.Add("5");
                m_comboBoxSize.Items.Add("5.5");
                m_comboBoxSize.Items.Add("6.5");
                m_comboBoxSize.Items.Add("7.5");
                m_comboBoxSize.Items.Add("8");
                m_comboBoxSize.Items.Add("9");
                m_comboBoxSize.Items.Add("10");
                m_comboBoxSize.Items.Add("11");
                m_comboBoxSize.Items.Add("12");
                m_comboBoxSize.Items.Add("14");
                m_comboBoxSize.Items.Add("16");
                m_comboBoxSize.Items.Add("18");
                m_comboBoxSize.Items.Add("20");
                m_comboBoxSize.Items.Add("22");
                m_comboBoxSize.Items.Add("24");
                m_comboBoxSize.Items.Add("26");
                m_comboBoxSize.Items.Add("28");
                m_comboBoxSize.Items.Add("36");
                m_comboBoxSize.Items.Add("48");
                m_comboBoxSize.Items.Add("72");
                m_comboBoxSize.DropDownHeight = Math.Min(m_comboBoxSize.DropDownHeight, this.Height / 2);

                // 填入TextAlginment
                m_comboBoxAlignment.Items.Clear();
                // Each ComboBoxItem pairs a TextAlignment with its caption. FillInfo selects the
                // item whose Data equals the style's Alignment and leaves the selection unchanged
                // when none matches.
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.TopLeft, Properties.ControlsResources.String_TextAlignment_LeftTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.MiddleLeft, Properties.ControlsResources.String_TextAlignment_LeftMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BottomLeft, Properties.ControlsResources.String_TextAlignment_LeftBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.TopCenter, Properties.ControlsResources.String_TextAlignment_MidTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.MiddleCenter, Properties.ControlsResources.String_TextAlignment_MidMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BottomCenter, Properties.ControlsResources.String_TextAlignment_MidBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.TopRight, Properties.ControlsResources.String_TextAlignment_RightTop));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.MiddleRight, Properties.ControlsResources.String_TextAlignment_RightMid));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BottomRight, Properties.ControlsResources.String_TextAlignment_RightBottom));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BaselineLeft, Properties.ControlsResources.String_TextAlignment_LeftBaseline));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BaselineRight, Properties.ControlsResources.String_TextAlignment_RightBaseline));
                m_comboBoxAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.TextAlignment.BaselineCenter, Properties.ControlsResources.String_TextAlignment_MidBaseline));

                // 填入StringAlignment
                m_comboBoxStrAlignment.Items.Clear();
                // The StringAlignment items follow the same pairing; FillInfo matches them against
                // the style's AlignmentString.
                m_comboBoxStrAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.StringAlignment.Left, Desktop.Properties.Resources.String_StringAlignment_Left));
                m_comboBoxStrAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.StringAlignment.Center, Desktop.Properties.Resources.String_StringAlignment_Center));
                m_comboBoxStrAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.StringAlignment.Right, Desktop.Properties.Resources.String_StringAlignment_Right));
                m_comboBoxStrAlignment.Items.Add(new ComboBoxItem(SuperMap.Data.StringAlignment.Distributed, Desktop.Properties.Resources.String_StringAlignment_Distributed));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置控件是否可用，与只读控件的行为一致
        /// </summary>
        private void EnableControl()
        {
            try
            {
                // Applies the base editability to every input. FillInfo and the fixed-size handler
                // later set the width box again with the extra rule that the text must not be
                // fixed-size, and the child-part handler sets the text box.
                m_customizeButtonApply.Enabled = m_isEditable;
                m_customizeButtonReset.Enabled = m_isEditable;
                m_checkBoxApplyRotationOnChildPart.Enabled = m_isEditable;
                m_checkBoxBold.Enabled = m_isEditable;
                m_checkBoxFixedSize.Enabled = m_isEditable;
                m_checkBoxItalic.Enabled = m_isEditable;
                m_checkBoxOutline.Enabled = m_isEditable;
                m_checkBoxShadow.Enabled = m_isEditable;
                m_checkBoxStrikeout.Enabled = m_isEditable;
                m_checkBoxTransparent.Enabled = m_isEditable;
                m_checkBoxUnderline.Enabled = m_isEditable;
                m_comboBoxStrAlignment.Enabled = m_isEditable;
                m_colorButtonBackColor.Enabled = m_isEditable;
                m_colorButtonForeColor.Enabled = m_isEditable;
                m_comboBoxAlignment.Enabled = m_isEditable;
                m_comboBoxName.Enabled = m_isEditable;
                m_comboBoxSize.Enabled = m_isEditable;
                m_numericUpDownHeight.Enabled = m_isEditable;
                m_numericUpDownRotation.Enabled = m_isEditable;
                m_numericUpDownWidth.Enabled = m_isEditable;
                m_textBoxText.Enabled = m_isEditable;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                // Handlers are attached after InitializeComponent, so the designer values set
                // there do not reach them. m_numericUpDownRotation_ValueChanged is not attached;
                // it runs only when the rotation-on-child-part handler calls it.
                this.m_comboBoxChildPart.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxChildPart_SelectedIndexChanged);
                this.m_comboBoxSize.ValueChanged += new ComboBoxNumeric.ValueChangedEventHandler(this.m_comboBoxSize_ValueChanged);
                this.m_numericUpDownHeight.TextChanged += new System.EventHandler(this.m_numericUpDownHeight_TextChanged);
                this.m_numericUpDownWidth.TextChanged += new System.EventHandler(this.m_numericUpDownWidth_TextChanged);
                this.m_numericUpDownRotation.TextChanged += new System.EventHandler(this.m_numericUpDownRotation_TextChanged);
                this.m_numericUpDownWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownWidth_ValueChanged);
                this.m_checkBoxBold.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
                this.m_checkBoxFixedSize.CheckedChanged += new System.EventHandler(this.m_checkBoxFixedSize_CheckedChanged);
                this.m_checkBoxItalic.CheckedChanged += new System.EventHandler(this.m_checkBoxItalic_CheckedChanged);
                this.m_checkBoxOutline.CheckedChanged += new System.EventHandler(this.m_checkBoxOutline_CheckedChanged);
                this.m_checkBoxShadow.CheckedChanged += new System.EventHandler(this.m_checkBoxShadow_CheckedChanged);
                this.m_checkBoxStrikeout.CheckedChanged += new System.EventHandler(this.m_checkBoxStrikeout_CheckedChanged);
                this.m_checkBoxTransparent.CheckedChanged += new System.EventHandler(this.m_checkBoxTransparent_CheckedChanged);
                this.m_checkBoxUnderline.CheckedChanged += new System.EventHandler(this.m_checkBoxUnderline_CheckedChanged);
                this.m_comboBoxStrAlignment.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStrAlignment_SelectedIndexChanged);
                this.m_checkBoxApplyRotationOnChildPart.CheckedChanged += new System.EventHandler(this.m_checkBoxApplyRotationOnChildPart_CheckedChanged);
                this.m_colorButtonBackColor.ColorChanged += new System.EventHandler(this.m_colorButtonBackColor_ColorChanged);
                this.m_colorButtonForeColor.ColorChanged += new System.EventHandler(this.m_colorButtonForeColor_ColorChanged);
                this.m_comboBoxAlignment.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAlignment_SelectedIndexChanged);
                this.m_comboBoxName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxName_SelectedIndexChanged);
                m_textBoxText.TextChanged += new EventHandler(m_textBoxText_TextChanged);
            }
            catch
            {
            }
        }


        /// <summary>
        /// 栅格列数的文本框内容改变事件
        /// </summary>
        private void m_numericUpDownWidth_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Runs on every keystroke in the width box. Text that does not parse throws into
                // the catch, which flags the box and leaves the style unchanged.
                if (m_currentGeoText != null && !m_initial)
                {
                    TextStyle textStyle = m_currentGeoText.TextStyle;

                    double width = System.Convert.ToDouble(m_numericUpDownWidth.Text);

                    // 用栅格列数换算为MapWidth
                    double mapWidth = FontWrap.FontWidthToMapWidth(width, m_mapObject, textStyle.IsSizeFixed);

                    // FontWrap turns the column count into a map width, and the style stores one
                    // tenth of it; readers multiply by 10 to undo this. For example, a map width
                    // of 50 is stored as FontWidth 5.
                    textStyle.FontWidth = mapWidth / 10;

                    m_errorProvider.Clear();

                    // Redraws the preview and marks the panel modified.
                    SetTrackingLayerGeoText(true);
                }
            }
            catch (Exception error)
            {
                m_errorProvider.SetIconAlignment(m_numericUpDownWidth, ErrorIconAlignment.MiddleLeft);
                m_errorProvider.SetError(m_numericUpDownWidth, error.Message);
            }
        }

        /// <summary>
        /// 栅格行数改变事件
        /// </summary>
        private void m_numericUpDownHeight_TextChanged(object sender, System.EventArgs e)
        {
            m_errorProvider.Clear();
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // Builds the tooltip that describes valid input: the number type, the decimal
                    // places and the range (0, 255]. Both error branches below use it.
                    string line = "\r\n";
                    string type = string.Format(Desktop.UI.Properties.ControlsResources.String_NumberType, Desktop.UI.Properties.ControlsResources.String_NumberType_Double) + line;
                    string place = string.Format(Desktop.UI.Properties.ControlsResources.String_DecimalPlaces, m_numericUpDownHeight.DecimalPlaces) + line;
                    string range = Desktop.UI.Properties.ControlsResources.String_NumberRange + "(0 , 255]";
                    String format = type + place + range;
                    TextStyle ts = m_currentGeoText.TextStyle;
                    double height = 0;
                    try
                    {
                        // If parsing fails, height stays 0 and control reaches the
                        // less-than-minimum branch below.
                        height = System.Convert.ToDouble(m_numericUpDownHeight.Text);
                        m_errorProvider.Clear();
                    }
                    catch (Exception error)
                    {
                        m_errorProvider.SetIconAlignment(m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownHeight, error.Message);
                    }

                    // Raised while the size combo is set from the height, so
                    // m_comboBoxSize_ValueChanged does not recompute the height from the rounded
                    // size.
                    m_initial = true;


                    // 如果大于零
                    if (height > 0)
                    {
                        // 用栅格行数换算为（图层上的）字体大小
                        if (ts.IsSizeFixed && height > 255)
                        {
                            // Fixed-size text may not exceed a height of 255. The box keeps the
                            // typed text, the style keeps its old height, and Apply stays disabled
                            // until a valid height is entered.
                            format = Desktop.UI.Properties.ControlsResources.String_ToolTip + Desktop.UI.Properties.ControlsResources.String_MoreThanMax + "\r\n\r\n" + format;
                            m_errorProvider.SetIconAlignment(m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownHeight, format);
                            m_customizeButtonApply.Enabled = false;
                            m_initial = false;
                        }
                        else
                        {
                            m_errorProvider.Clear();
                            // For example, height 50 gives size 50 × 0.283 = 14.15, shown rounded
                            // to two places. The unrounded size is converted into the map height
                            // stored in the style.
                            double mapFontSize = height * this.m_heightToSizeRatio;
                            m_comboBoxSize.Value = Math.Round(mapFontSize, 2);
                            double mapFontHeight = FontWrap.FontSizeToMapHeight(mapFontSize, m_mapObject, ts.IsSizeFixed);
                            ts.FontHeight = mapFontHeight;
                            m_customizeButtonApply.Enabled = true;

                            m_initial = false;
                            // CheckApplyEnabled can turn Apply off again if the size combo reports
                            // a range error.
                            CheckApplyEnabled();
                            SetTrackingLayerGeoText(true);
                        }
                    }
                    else
                    {
                        // A zero, negative or unparsable height leaves the style unchanged. The
                        // tooltip shows (0, 255] for fixed-size text and (0, +infinity) otherwise,
                        // and Apply is disabled.
                        m_initial = false;
                        // 如果小于等于零
                        // 如果为定宽则设定一个最小值
                        if (ts.IsSizeFixed)
                        {
                            format = Desktop.UI.Properties.ControlsResources.String_ToolTip + Desktop.UI.Properties.ControlsResources.String_LessThanMin + "\r\n\r\n" + format;
                        }
                        else
                        {
                            range = Desktop.UI.Properties.ControlsResources.String_NumberRange + "(0 , +" + Desktop.UI.Properties.ControlsResources.String_Number_Infinity + ")";
                            format = type + place + range;
                            format = Desktop.UI.Properties.ControlsResources.String_ToolTip + Desktop.UI.Properties.ControlsResources.String_LessThanMin + "\r\n\r\n" + format;
                        }
                        m_errorProvider.SetIconAlignment(m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownHeight, format);
                        m_customizeButtonApply.Enabled = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 字体大小改变事件
        /// </summary>
        private void m_comboBoxSize_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    TextStyle textStyle = m_currentGeoText.TextStyle;
                    double size = 0;
                    try
                    {
                        // If reading Value throws, the error icon is set and size stays 0.
                        size = m_comboBoxSize.Value;
                    }
                    catch (Exception error)
                    {
                        m_errorProvider.SetIconAlignment(m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_comboBoxSize, error.Message);
                    }

                    // The style and the height box are updated only when the conversion gives a
                    // nonzero map height and the combo reports no range error; otherwise both keep
                    // their values.
                    double mapFontHeight = FontWrap.FontSizeToMapHeight(size, m_mapObject, textStyle.IsSizeFixed);
                    if (mapFontHeight != 0 && m_comboBoxSize.CurrentErrorType == ComboBoxNumeric.ErrorType.ET_NONE)
                    {
                        m_initial = true;

                        textStyle.FontHeight = mapFontHeight;
                        m_errorProvider.Clear();

                        // For example, size 10 sets the height box to 10 ÷ 0.283 ≈ 35.34.
                        m_numericUpDownHeight.Value = Convert.ToDecimal(size / this.m_heightToSizeRatio);

                        // 行数和列数对应
                        m_numericUpDownWidth.Value = new decimal(0);
                        // Choosing a size resets the width to 0 in both the box and the style.
                        textStyle.FontWidth = 0;

                        m_initial = false;
                        SetTrackingLayerGeoText(true);
                    }
                }
                // Runs even while suppressed, so Apply follows the combo's error state on every
                // value change.
                CheckApplyEnabled();
            }
            catch
            {
            }
        }


        /// <summary>
        /// 销毁几何对象
        /// </summary>
        private void DisposeGeometry()
        {
            try
            {
                // Disposes both the working copy and the snapshot and nulls the fields, so a
                // second call does nothing.
                if (m_currentGeoText != null)
                {
                    m_currentGeoText.Dispose();
                    m_currentGeoText = null;
                }
                if (m_currentGeoTextOriginal != null)
                {
                    m_currentGeoTextOriginal.Dispose();
                    m_currentGeoTextOriginal = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新预览窗口事件
        /// </summary>
        private void map_Drawn(object sender, MapDrawnEventArgs e)
        {
            try
            {
                // After each unsuppressed redraw of the bound map, the boxes are re-derived from
                // the stored map height through FontWrap.
                if (!this.m_initial)
                {
                    ChangeFontSizeWithMapObject();
                }
                // The flag is cleared after every draw, so a suppression still active when a draw
                // arrives, such as the one left by Apply, ends here.
                this.m_initial = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as map_Drawn, for a layout. There is no catch here, so an exception from
        /// ChangeFontSizeWithMapObject reaches the layout's event raiser.
        /// </summary>
        private void mapLayout_Drawn(object sender, MapLayoutDrawnEventArgs e)
        {
            if (!this.m_initial)
            {
                ChangeFontSizeWithMapObject();
            }
            this.m_initial = false;

        }

        private void OnMapObjectChanged()
        {
            try
            {
                // Called only from the MapObject setter; conversion errors are swallowed.
                ChangeFontSizeWithMapObject();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当对象变化时，更新字体大小
        /// </summary>
        private void ChangeFontSizeWithMapObject()
        {
            // Suppresses handlers while the boxes are reassigned, and clears the flag at the end
            // whether or not anything was updated.
            m_initial = true;

            // Only non-fixed-size text is recomputed; for fixed-size text the boxes keep their
            // values.
            if (m_currentGeoText != null && m_currentGeoText.TextStyle != null && !m_currentGeoText.TextStyle.IsSizeFixed)
            {
                TextStyle textStyle = m_currentGeoText.TextStyle;

                // 将MapHeight转换为FontSize
                double fontSize = FontWrap.MapHeightToFontSize(textStyle.FontHeight, m_mapObject, false);
                // For example, if FontWrap yields 14.15, the size box shows 14.15 and the height
                // box shows 14.15 ÷ 0.283 = 50.
                m_comboBoxSize.Value = Math.Round(fontSize, 2);
                // 使用该值反算行数和列数

                // 行数与字体大小也对应
                m_numericUpDownHeight.Value = Convert.ToDecimal(fontSize / this.m_heightToSizeRatio);


                // 将MapWidth转换为栅格列数
                double gridColumn = FontWrap.MapWidthToFontWidth(textStyle.FontWidth * 10, m_mapObject, textStyle.IsSizeFixed);
                // FontWidth × 10 undoes the division by 10 done when the width is written.
                m_numericUpDownWidth.Value = Convert.ToDecimal(gridColumn);

                // Passes false, so the preview is redrawn while the modified state and the buttons
                // stay as they are.
                SetTrackingLayerGeoText(false);
            }
            m_initial = false;
        }
        /// <summary>
        /// 出于简化考虑，只判断第一个几何对象即可，若有不同的情况可修改该函数
        /// </summary>
        /// <returns></returns>
        private Geometry GetGeometry()
        {
            // Prefers the base Geometry property and falls back to the recordset's current
            // geometry. Any exception yields null, which FillInfo replaces with an empty GeoText.
            Geometry geo = null;

            try
            {
                if (Geometry != null)
                {
                    geo = Geometry;
                }
                else if (Recordset != null)
                {
                    geo = Recordset.GetGeometry();
                }
            }
            catch
            {
            }

            return geo;
        }

        /// <summary>
        /// 文本内容发生变化事件
        /// </summary>
        private void m_textBoxText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // Writes only into the selected part; a SelectedIndex of -1 makes the indexer
                    // throw, and the catch drops the edit. This handler does not redraw the
                    // preview or set the modified state; it only rechecks Apply.
                    m_currentGeoText[m_comboBoxChildPart.SelectedIndex].Text = m_textBoxText.Text;
                    CheckApplyEnabled();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 字体名称改变事件
        /// </summary>
        private void m_comboBoxName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // For a DropDownList, Text is the name of the selected font.
                    m_currentGeoText.TextStyle.FontName = m_comboBoxName.Text;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 对齐方式改变事件 
        /// </summary>
        private void m_comboBoxAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // Data holds the TextAlignment value stored in InitializeControl.
                    SuperMap.Data.TextAlignment alignment = (SuperMap.Data.TextAlignment)(m_comboBoxAlignment.SelectedItem as ComboBoxItem).Data;

                    m_currentGeoText.TextStyle.Alignment = alignment;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 前景色改变事件
        /// </summary>
        private void m_colorButtonForeColor_ColorChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // The colour is written straight into the working style and shown in the
                    // preview at once.
                    m_currentGeoText.TextStyle.ForeColor = m_colorButtonForeColor.Color;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        private void m_colorButtonBackColor_ColorChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.BackColor = m_colorButtonBackColor.Color;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下划线改变事件
        /// </summary>
        private void m_checkBoxUnderline_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.Underline = m_checkBoxUnderline.Checked;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景是否透明改变事件
        /// </summary>
        private void m_checkBoxTransparent_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    TextStyle textStyle = m_currentGeoText.TextStyle;
                    // Checked means transparent, so BackOpaque is its inverse. The back colour
                    // stays editable while the outline or the opaque background uses it: with
                    // Outline off and Transparent on, both the button and its label are disabled.
                    textStyle.BackOpaque = !m_checkBoxTransparent.Checked;
                    m_colorButtonBackColor.Enabled = textStyle.Outline || textStyle.BackOpaque;
                    m_labelBackColor.Enabled = textStyle.Outline || textStyle.BackOpaque;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否显示字体中间的直线改变事件
        /// </summary>
        private void m_checkBoxStrikeout_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.Strikeout = m_checkBoxStrikeout.Checked;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否显示阴影改变事件
        /// </summary>
        private void m_checkBoxShadow_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.Shadow = m_checkBoxShadow.Checked;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否显示背景改变事件 
        /// </summary>
        private void m_checkBoxOutline_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    TextStyle textStyle = m_currentGeoText.TextStyle;
                    // Follows the same back-colour rule as the Transparent handler, now evaluated
                    // after Outline changes.
                    textStyle.Outline = m_checkBoxOutline.Checked;
                    m_colorButtonBackColor.Enabled = textStyle.Outline || textStyle.BackOpaque;
                    m_labelBackColor.Enabled = textStyle.Outline || textStyle.BackOpaque;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置是否倾斜改变事件
        /// </summary>
        private void m_checkBoxItalic_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.Italic = m_checkBoxItalic.Checked;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置字体高度不随地图变化而变化事件
        /// </summary>
        private void m_checkBoxFixedSize_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    TextStyle textStyle = m_currentGeoText.TextStyle;
                    double mapHeight = 0;
                    if (this.m_checkBoxFixedSize.Checked)
                    {
                        // 如果是转为定宽，由于行号最大为255，需要做转换。
                        double fHeight = Convert.ToDouble(this.m_numericUpDownHeight.Value);
                        double fontSize = FontWrap.MapHeightToFontSize(textStyle.FontHeight, m_mapObject, textStyle.IsSizeFixed);
                        mapHeight = fontSize / m_heightToSizeRatio;

                        // For example, a box value of 300 is clamped to 255, and the size box gets
                        // 255 × 0.283 rounded to two places.
                        if (fHeight > 255)
                        {
                            // Raised so that the two box assignments below do not fire their
                            // handlers.
                            m_initial = true;
                            // 重新赋值
                            mapHeight = 255;
                            this.m_numericUpDownHeight.Value = Convert.ToDecimal(mapHeight);
                            this.m_comboBoxSize.Value = Math.Round(mapHeight * this.m_heightToSizeRatio, 2);
                        }

                        // 设置字体行数为左开右闭
                        this.m_comboBoxSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
                        // With the range type set above, fixed-size sizes are limited to (0,
                        // m_maxSize], that is (0, 72.17].
                        this.m_comboBoxSize.MinValue = 0;
                        this.m_comboBoxSize.MaxValue = m_maxSize;

                        // Fixed-size text stores the height value divided by 10 as FontHeight: a
                        // height of 200 becomes FontHeight 20, and 255 becomes 25.5.
                        m_currentGeoText.TextStyle.FontHeight = mapHeight / 10.0;
                    }
                    else
                    {
                        // 将字体行号换算为mapfont
                        double mapFont = textStyle.FontHeight * 10.0 * m_heightToSizeRatio;
                        // Reverses the fixed-size encoding: FontHeight × 10 is the height value
                        // and × 0.283 the font size. FontHeight 20 gives height 200 and size 56.6,
                        // which is then converted to a map height against the map object.
                        mapHeight = FontWrap.FontSizeToMapHeight(mapFont, m_mapObject, false);
                        m_currentGeoText.TextStyle.FontHeight = mapHeight;
                        // 若转为自宽，则最大没有限制。
                        this.m_comboBoxSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                        // Non-fixed sizes are bounded only below.
                        this.m_comboBoxSize.MinValue = 0;
                        this.m_comboBoxSize.MaxValue = double.PositiveInfinity;
                    }

                    // The flag is switched only after both conversions above, because they depend
                    // on its old value.
                    m_currentGeoText.TextStyle.IsSizeFixed = this.m_checkBoxFixedSize.Checked;
                    // The width box is editable only for non-fixed-size text on an editable panel.
                    m_numericUpDownWidth.Enabled = !textStyle.IsSizeFixed && m_isEditable;

                    //换回来的列数可能不等于原来的列数，需要换回来
                    m_initial = true;
                    // The width is converted back with the new flag, so the box can show a
                    // different column count than before the switch.
                    Double fontWidth = FontWrap.MapWidthToFontWidth(textStyle.FontWidth * 10, this.m_mapObject, textStyle.IsSizeFixed);
                    this.m_numericUpDownWidth.Value = Convert.ToDecimal(fontWidth);
                    m_initial = false;

                    SetTrackingLayerGeoText(true);

                    CheckApplyEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 水平方向字符串对齐方式改变事件
        /// </summary>
        private void m_comboBoxStrAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The selected item is read before the suppression check. With no selection, the
                // cast yields null, the Data access throws, and the catch writes the stack trace
                // to the application output.
                SuperMap.Data.StringAlignment stringAlignment = (SuperMap.Data.StringAlignment)(m_comboBoxStrAlignment.SelectedItem as ComboBoxItem).Data;
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.AlignmentString = stringAlignment;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void CheckApplyEnabled()
        {
            try
            {
                // Apply is enabled exactly when the size combo reports ET_NONE, whatever the
                // modified state set by SetModifyed.
                if (this.m_comboBoxSize.CurrentErrorType != ComboBoxNumeric.ErrorType.ET_NONE)
                {
                    this.m_customizeButtonApply.Enabled = false;
                }
                else { this.m_customizeButtonApply.Enabled = true; }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 是否使用粗体改变事件
        /// </summary>
        private void m_checkBoxBold_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    m_currentGeoText.TextStyle.Bold = m_checkBoxBold.Checked;
                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// “文本是否与几何对象一起旋转”变化事件
        /// </summary>
        private void m_checkBoxApplyRotationOnChildPart_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!m_initial)
                {
                    // Unchecking pushes the rotation box value onto the whole style through
                    // m_numericUpDownRotation_ValueChanged and locks the part editor. Checking
                    // unlocks it, so text and rotation edits go to the selected part.
                    if (!m_checkBoxApplyRotationOnChildPart.Checked)
                    {
                        m_numericUpDownRotation_ValueChanged(this, new System.EventArgs());
                        m_groupBoxChildPart.Enabled = false;
                    }
                    else
                    {
                        m_groupBoxChildPart.Enabled = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void GeometryPropertyTextControl_Disposed(object sender, System.EventArgs e)
        {
            try
            {
                // Geometries are disposed only when the base AutoDisposeGeometry is set. The
                // preview map is always closed and its control disposed.
                if (this.AutoDisposeGeometry)
                {
                    DisposeGeometry();
                }
                this.m_mapControlPreview.Map.Close();
                this.m_mapControlPreview.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 属性重置事件
        /// </summary>
        private void m_customizeButtonReset_Click(object sender, System.EventArgs e)
        {
            // Reloads everything from Geometry or Recordset. This discards the edits in the
            // working copy and takes a new snapshot.
            FillInfo();
        }

        /// <summary>
        /// 属性应用事件
        /// </summary>
        private void m_customizeButtonApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Suppression stays on after this method returns; the next Drawn event of the
                // bound map or layout, or the next FillInfo, clears it.
                this.m_initial = true; // apply过程中，不引发其他事件

                double size = 255;
                // Clamps fixed-size text to a height of 255 before writing, storing FontHeight 255
                // ÷ 10 = 25.5 to match the fixed-size encoding.
                if (m_currentGeoText.TextStyle.IsSizeFixed == true && this.m_numericUpDownHeight.Value > Convert.ToDecimal(size))
                {
                    this.m_numericUpDownHeight.Value = Convert.ToDecimal(size);
                    this.m_comboBoxSize.Value = Math.Round(size * this.m_heightToSizeRatio, 2);
                    this.m_currentGeoText.TextStyle.FontHeight = (size / 10.0);
                }

                this.m_initial = true; // apply过程中，不引发其他事件

                // Without a recordset nothing is written, but the modified state is still cleared
                // and the event is still raised.
                if (Recordset != null)
                {
                    ApplyTextStyle(Recordset);
                }


                // Clears IsModifyed and disables both Apply and Reset.
                SetModifyed(false);
                RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());

            }
            catch
            {
            }
        }

        /// <summary>
        /// A one-item list has its geometry disposed and replaced by a full clone of the working
        /// copy, text and parts included. Longer lists keep their geometries and receive only the
        /// changed style fields, and an empty list is left as it is.
        /// </summary>
        private void ApplyTextStyle(List<Geometry> geoList)
        {
            GeoText geoText = null;
            try
            {
                if (geoList != null)
                {
                    if (geoList.Count == 1)
                    {
                        if (geoList[0] != null)
                        {
                            geoList[0].Dispose();
                        }
                        geoList[0] = m_currentGeoText.Clone();
                    }
                    else
                    {
                        for (int i = 0; i < geoList.Count; i++)
                        {
                            ApplyTextStyle(geoList[i] as GeoText);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // 释放
                if (geoText != null)
                {
                    geoText.Dispose();
                    geoText = null;
                }
            }
        }
        /// <summary>
        /// 更新Recordset
        /// </summary>
        private void ApplyTextStyle(Recordset recordset)
        {
            // With one record, the whole working copy replaces the stored geometry. With several,
            // each record's own geometry receives only the changed style fields, so the texts and
            // positions of the records stay as they were.
            GeoText geoText = null;

            try
            {
                // 避免空指针，修改Recordset的文本样式
                if (recordset != null)
                {
                    if (recordset.RecordCount == 1)
                    {
                        // Each write runs Edit, SetGeometry and Update on the current record.
                        Recordset.Edit();
                        Recordset.SetGeometry(m_currentGeoText);
                        Recordset.Update();
                    }
                    else
                    {
                        // Walks every record from the first; each fetched geometry is disposed
                        // after its record has been updated.
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            geoText = ApplyTextStyle(recordset.GetGeometry() as GeoText);
                            Recordset.Edit();
                            Recordset.SetGeometry(geoText);
                            Recordset.Update();
                            recordset.MoveNext();
                            geoText.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // 释放
                if (geoText != null)
                {
                    geoText.Dispose();
                    geoText = null;
                }
            }
        }


        /// <summary>
        /// 将修改过的文本风格应用到文本对象
        /// </summary>
        private GeoText ApplyTextStyle(GeoText geoText)
        {
            try
            {
                // 避免空指针，修改Recordset的文本样式
                if (geoText != null && m_currentGeoText != null && m_currentGeoTextOriginal != null)
                {
                    TextStyle currentTs = m_currentGeoText.TextStyle;
                    TextStyle orignalTs = m_currentGeoTextOriginal.TextStyle;

                    if (currentTs.Alignment != orignalTs.Alignment)
                    {
                        geoText.TextStyle.Alignment = currentTs.Alignment;
                    }

                    if (currentTs.BackColor != orignalTs.BackColor)
                    {
                        geoText.TextStyle.BackColor = currentTs.BackColor;
                    }

                    if (currentTs.BackOpaque != orignalTs.BackOpaque)
                    {
                        geoText.TextStyle.BackOpaque = currentTs.BackOpaque;
                    }

                    if (currentTs.Bold != orignalTs.Bold)
                    {
                        geoText.TextStyle.Bold = currentTs.Bold;
                    }

                    // FontHeight and FontWidth are compared as doubles by exact equality, so any
                    // edit that changed them, however small, is copied.
                    if (currentTs.FontHeight != orignalTs.FontHeight)
                    {
                        geoText.TextStyle.FontHeight = currentTs.FontHeight;
                    }

                    if (currentTs.FontName != orignalTs.FontName)
                    {
                        geoText.TextStyle.FontName = currentTs.FontName;
                    }

                    if (currentTs.FontScale != orignalTs.FontScale)
                    {
                        geoText.TextStyle.FontScale = currentTs.FontScale;
                    }

                    if (currentTs.FontWidth != orignalTs.FontWidth)
                    {
                        geoText.TextStyle.FontWidth = currentTs.FontWidth;
                    }

                    if (currentTs.ForeColor != orignalTs.ForeColor)
                    {
                        geoText.TextStyle.ForeColor = currentTs.ForeColor;
                    }

                    if (currentTs.IsSizeFixed != orignalTs.IsSizeFixed)
                    {
                        geoText.TextStyle.IsSizeFixed = currentTs.IsSizeFixed;
                    }

                    if (currentTs.Italic != orignalTs.Italic)
                    {
                        geoText.TextStyle.Italic = currentTs.Italic;
                    }

                    if (currentTs.ItalicAngle != orignalTs.ItalicAngle)
                    {
                        geoText.TextStyle.ItalicAngle = currentTs.ItalicAngle;
                    }

                    if (currentTs.OpaqueRate != orignalTs.OpaqueRate)
                    {
                        geoText.TextStyle.OpaqueRate = currentTs.OpaqueRate;
                    }

                    if (currentTs.Outline != orignalTs.Outline)
                    {
                        geoText.TextStyle.Outline = currentTs.Outline;
                    }

                    if (currentTs.Rotation != orignalTs.Rotation)
                    {
                        geoText.TextStyle.Rotation = currentTs.Rotation;
                    }

                    if (currentTs.Shadow != orignalTs.Shadow)
                    {
                        geoText.TextStyle.Shadow = currentTs.Shadow;
                    }

                    if (currentTs.Strikeout != orignalTs.Strikeout)
                    {
                        geoText.TextStyle.Strikeout = currentTs.Strikeout;
                    }

                    if (currentTs.Underline != orignalTs.Underline)
                    {
                        geoText.TextStyle.Underline = currentTs.Underline;
                    }

                    if (currentTs.Weight != orignalTs.Weight)
                    {
                        geoText.TextStyle.Weight = currentTs.Weight;
                    }

                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Returns the same instance that was modified, or null when the input was null.
            return geoText;
        }

        /// <summary>
        /// 正在编辑的对象改变事件
        /// </summary>
        private void m_comboBoxChildPart_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    // 文本和旋转
                    if (m_currentGeoText != null && m_currentGeoText[m_comboBoxChildPart.SelectedIndex] != null)
                    {
                        // Suppressed so that filling the text and rotation boxes does not write
                        // them back into the part.
                        m_initial = true;
                        m_textBoxText.Text = m_currentGeoText[m_comboBoxChildPart.SelectedIndex].Text;
                        double rotation = m_currentGeoText[m_comboBoxChildPart.SelectedIndex].Rotation;
                        // A negative part rotation is shifted by 360 to fit the box's 0 to 360
                        // range; for example, -45 becomes 315.
                        if (rotation < 0)
                        {
                            rotation = rotation + 360;
                        }
                        m_numericUpDownRotation.Value = Convert.ToDecimal(rotation);
                        m_initial = false;
                        // The text box follows IsEditable when the part exists and is disabled
                        // when it is null.
                        m_textBoxText.Enabled = IsEditable;
                    }
                    else
                    {
                        m_textBoxText.Enabled = false;
                    }
                }

            }
            catch
            {

            }
        }

        private void m_numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 旋转角度改变事件
        /// </summary>
        private void m_numericUpDownRotation_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    double rotation = 0;
                    try
                    {
                        // If parsing fails, the error icon is set and rotation remains 0; the
                        // steps below still run and clear the icon.
                        rotation = Convert.ToDouble(m_numericUpDownRotation.Text);
                    }
                    catch (Exception error)
                    {
                        m_errorProvider.SetIconAlignment(m_numericUpDownRotation, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownRotation, error.Message);
                    }
                    // 检查是否需要跟随几何对象旋转
                    if (m_checkBoxApplyRotationOnChildPart.Checked)
                    {
                        // In per-part mode only the selected part turns, and index -1 writes
                        // nothing; otherwise the whole style's rotation changes.
                        int index = m_comboBoxChildPart.SelectedIndex;
                        if (index != -1)
                        {
                            m_currentGeoText[index].Rotation = rotation;
                        }
                    }
                    else
                    {
                        m_currentGeoText.TextStyle.Rotation = rotation;
                    }
                    m_errorProvider.Clear();

                    SetTrackingLayerGeoText(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the TextChanged handler, but it reads the committed decimal Value; it is called
        /// directly when rotation stops applying to the child part.
        /// </summary>
        private void m_numericUpDownRotation_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_currentGeoText != null && !m_initial)
                {
                    double rotation = 0;
                    try
                    {
                        rotation = Convert.ToDouble(m_numericUpDownRotation.Value);
                    }
                    catch (Exception error)
                    {
                        m_errorProvider.SetIconAlignment(m_numericUpDownRotation, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownRotation, error.Message);
                    }
                    // 检查是否需要跟随几何对象旋转
                    if (m_checkBoxApplyRotationOnChildPart.Checked)
                    {
                        int index = m_comboBoxChildPart.SelectedIndex;
                        if (index != -1)
                        {
                            m_currentGeoText[index].Rotation = rotation;
                        }
                    }
                    else
                    {
                        m_currentGeoText.TextStyle.Rotation = rotation;
                    }
                    m_errorProvider.Clear();

                    SetTrackingLayerGeoText(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在跟踪图层中添加当前编辑的文本对象
        /// </summary>
        private void SetTrackingLayerGeoText(bool isSetModified)
        {
            try
            {
                // Builds a separate preview GeoText with one part, holding the text box content at
                // the preview map's center; the working copy is not added to the tracking layer.
                GeoText geoText = new SuperMap.Data.GeoText();
                TextPart textPart = new TextPart(m_textBoxText.Text, m_mapControlPreview.Map.Center);
                geoText.AddPart(textPart);

                // A new TextStyle built from the working style takes the preview-only rotation and
                // sizes set below.
                TextStyle textStyle = new SuperMap.Data.TextStyle(m_currentGeoText.TextStyle);

                if (m_checkBoxApplyRotationOnChildPart.Checked)
                {

                    // In per-part mode, the selected part's rotation replaces the style rotation.
                    // With index -1 the indexer throws, and the catch skips the whole redraw,
                    // SetModifyed included.
                    int index = m_comboBoxChildPart.SelectedIndex;
                    double rotation = m_currentGeoText[index].Rotation;

                    textStyle.Rotation = rotation;
                }
                // Width and height come from the boxes rather than the style and are converted
                // against the preview map, so the preview follows the boxes in its own frame. A
                // height of 50 is converted as font size 14.15.
                double width = System.Convert.ToDouble(m_numericUpDownWidth.Text);
                double height = System.Convert.ToDouble(m_numericUpDownHeight.Text);

                textStyle.FontWidth = FontWrap.FontWidthToMapWidth(width, m_mapControlPreview.Map, textStyle.IsSizeFixed) / 10d;
                textStyle.FontHeight = FontWrap.FontSizeToMapHeight(height * m_heightToSizeRatio, m_mapControlPreview.Map, textStyle.IsSizeFixed);

                geoText.TextStyle = textStyle;

                //添加显示GeoText的内点
                GeoPoint geoPointInner = new GeoPoint(textPart.X, textPart.Y);
                // A 5 × 5 red marker placed at the part's position shows where the text is
                // anchored.
                GeoStyle centerPointStyle = new GeoStyle();
                centerPointStyle.MarkerSize = new Size2D(5, 5);
                centerPointStyle.MarkerSymbolID = 0;
                centerPointStyle.LineColor = Color.Red;

                geoPointInner.Style = centerPointStyle;

                // Clearing first leaves exactly one text and one marker in the tracking layer; the
                // strings are the tags given to Add.
                m_mapControlPreview.Map.TrackingLayer.Clear();
                m_mapControlPreview.Map.TrackingLayer.Add(geoText, "AaBbCc");

                //添加Gemoetry内点到跟踪图层
                m_mapControlPreview.Map.TrackingLayer.Add(geoPointInner, "innerPoint");
                m_mapControlPreview.Map.Refresh();
                // Recentres on the marker's inner point, then refreshes again, so the text stays
                // in the middle of the preview.
                m_mapControlPreview.Map.Center = geoPointInner.InnerPoint;
                MapLayout mapLayout = m_mapObject as MapLayout;

                m_mapControlPreview.Map.Refresh();

                geoText.Dispose();
                geoPointInner.Dispose();

                // Passes !m_initial: during FillInfo the flag is raised, so loading clears the
                // modified state and disables Apply and Reset, while user edits mark the panel
                // modified.
                if (isSetModified)
                {
                    SetModifyed(!m_initial);
                }

            }
            catch
            {
            }
        }
        #region GeometryPropertyControlBase 继承来的接口
        protected override void OnDataChanged()
        {
            try
            {
                // The base class reports new data here; the panel reloads and takes a new
                // snapshot.
                FillInfo();
            }
            catch
            {
            }

        }

        public override void ApplyPropertyData()
        {
            // Runs the same steps as the Apply button when called through the base class, except
            // that the modified state and the buttons are left as they are.
            base.ApplyPropertyData();
            try
            {
                // Suppression stays on after this method returns, until a later Drawn event or
                // FillInfo clears it.
                this.m_initial = true; // apply过程中，不引发其他事件

                double size = 255;
                if (m_currentGeoText.TextStyle.IsSizeFixed == true && this.m_numericUpDownHeight.Value > Convert.ToDecimal(size))
                {
                    this.m_numericUpDownHeight.Value = Convert.ToDecimal(size);
                    this.m_comboBoxSize.Value = Math.Round(size * this.m_heightToSizeRatio, 2);
                    this.m_currentGeoText.TextStyle.FontHeight = (size / 10.0);
                }

                this.m_initial = true; // apply过程中，不引发其他事件

                if (Recordset != null)
                {
                    ApplyTextStyle(Recordset);
                }

                RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        /// <summary>
        /// 设置面板信息
        /// </summary>
        private void FillInfo()
        {
            // Suppresses handlers for the whole fill. The flag is reset after the try, so it is
            // cleared even when filling fails part way.
            m_initial = true;
            try
            {
                if (m_currentGeoText != null)
                {
                    // Disposes the previous working copy before the geometry is fetched again.
                    m_currentGeoText.Dispose();
                }
                m_currentGeoText = GetGeometry() as GeoText;
                EnableControl();

                // A geometry that is not a GeoText, or no geometry at all, gives an empty GeoText
                // with no parts, so the panel still fills with default style values.
                if (m_currentGeoText == null)
                {
                    m_currentGeoText = new GeoText();
                }

                // Recomputed on each fill from m_maxHeight and the ratio, giving 72.17.
                m_maxSize = Math.Ceiling(this.m_maxHeight * this.m_heightToSizeRatio * 100.00) * 0.01;

                // The snapshot is taken before any control is set, so it holds the style exactly
                // as loaded.
                m_currentGeoTextOriginal = m_currentGeoText.Clone() as GeoText;


                TextStyle textStyle = m_currentGeoText.TextStyle;

                m_comboBoxName.Text = textStyle.FontName;
                double mapFontHeight = textStyle.FontHeight;
                // The displayed size is derived from the stored map height, passing the fixed-size
                // flag so the conversion matches how that height was stored.
                double fontSize = FontWrap.MapHeightToFontSize(mapFontHeight, m_mapObject, textStyle.IsSizeFixed);
                m_comboBoxSize.Value = Math.Round(fontSize, 2);

                // Fixed-size text gets the (0, m_maxSize] range, and other text an open range with
                // no upper limit, as in the fixed-size handler.
                if (textStyle.IsSizeFixed)
                {
                    this.m_comboBoxSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
                    this.m_comboBoxSize.MinValue = 0;
                    this.m_comboBoxSize.MaxValue = m_maxSize;
                }
                else
                {
                    // 若转为自宽，则最大没有限制。
                    this.m_comboBoxSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                    this.m_comboBoxSize.MinValue = 0;
                    this.m_comboBoxSize.MaxValue = double.PositiveInfinity;
                }

                // 将MapWidth转换为栅格列数
                double gridColumn = FontWrap.MapWidthToFontWidth(textStyle.FontWidth * 10, m_mapObject, textStyle.IsSizeFixed);
                // FontWidth × 10 undoes the division by 10 applied when the width is written.
                m_numericUpDownWidth.Value = Convert.ToDecimal(gridColumn);
                m_numericUpDownWidth.Enabled = !textStyle.IsSizeFixed && m_isEditable;

                // Height box = size ÷ 0.283; for example, size 28.3 shows height 100.
                double gridHeight = fontSize / this.m_heightToSizeRatio;
                // 将m_currentGeo.TextStyle.FontHeight转换为FontHeight
                m_numericUpDownHeight.Value = Convert.ToDecimal(gridHeight);

                foreach (ComboBoxItem item in m_comboBoxAlignment.Items)
                {
                    if ((SuperMap.Data.TextAlignment)item.Data == textStyle.Alignment)
                    {
                        m_comboBoxAlignment.SelectedItem = item;
                        break;
                    }
                }
                m_colorButtonBackColor.Color = textStyle.BackColor;
                m_colorButtonForeColor.Color = textStyle.ForeColor;
                m_checkBoxBold.Checked = textStyle.Bold;
                m_checkBoxItalic.Checked = textStyle.Italic;
                m_checkBoxUnderline.Checked = textStyle.Underline;
                m_checkBoxStrikeout.Checked = textStyle.Strikeout;
                m_checkBoxShadow.Checked = textStyle.Shadow;
                m_checkBoxOutline.Checked = textStyle.Outline;
                m_checkBoxTransparent.Checked = !textStyle.BackOpaque;
                // Per-part rotation is switched on at each load. Handlers are suppressed, so the
                // child-part group keeps whatever enabled state it had.
                m_checkBoxApplyRotationOnChildPart.Checked = true;

                // Applies the same back-colour rule as the Outline and Transparent handlers.
                m_colorButtonBackColor.Enabled = textStyle.BackOpaque || textStyle.Outline;
                m_labelBackColor.Enabled = textStyle.Outline || textStyle.BackOpaque;
                m_checkBoxFixedSize.Checked = textStyle.IsSizeFixed;

                double rotation = textStyle.Rotation;

                // Normalises the rotation into [0, 360] for the box: 725 becomes 365 and then 5,
                // -30 becomes 330, and exactly 360 is kept.
                while (rotation > 360 || rotation < 0)
                {
                    if (rotation > 360)
                    {
                        rotation = rotation - 360;
                    }
                    else if (rotation < 0)
                    {
                        rotation = rotation + 360;
                    }
                }

                // The box shows the whole-style rotation; choosing a part later loads that part's
                // own rotation.
                m_numericUpDownRotation.Value = Convert.ToDecimal(rotation);

                foreach (ComboBoxItem item in m_comboBoxStrAlignment.Items)
                {
                    if ((SuperMap.Data.StringAlignment)item.Data == textStyle.AlignmentString)
                    {
                        m_comboBoxStrAlignment.SelectedItem = item;
                        break;
                    }
                }

                // 文本子对象处理
                m_comboBoxChildPart.Items.Clear();
                // Part captions come from the resource format with the index plus 1, so the first
                // part shows number 1.
                for (int i = 0; i < m_currentGeoText.PartCount; i++)
                {
                    string itemText = string.Format(Desktop.UI.Properties.ControlsResources.String_TreeView_GeometryPart, i + 1);
                    m_comboBoxChildPart.Items.Add(itemText);
                }

                if (m_currentGeoText.PartCount > 0 && m_currentGeoText[0] != null)
                {
                    // Setting index 0 fires the suppressed child-part handler, so the first part's
                    // text is copied here directly.
                    m_comboBoxChildPart.SelectedIndex = 0;
                    m_textBoxText.Text = m_currentGeoText[0].Text;
                }
                else
                {
                    // A text with no parts leaves nothing to edit, so the text box is disabled.
                    m_textBoxText.Enabled = false;
                }

                // Draws the preview; because the flag is still raised, this also clears the
                // modified state.
                SetTrackingLayerGeoText(true);//首先对Geotext赋值 然后设置Geotext到跟踪图层 绘制
            }
            catch
            {
            }
            m_initial = false;
        }

        private void SetModifyed(bool bModifyed)
        {
            try
            {
                // Apply and Reset follow the modified flag together; CheckApplyEnabled may later
                // enable or disable Apply on its own.
                IsModifyed = bModifyed;
                this.m_customizeButtonApply.Enabled = bModifyed;
                this.m_customizeButtonReset.Enabled = bModifyed;
            }
            catch
            {
            }
        }

        private void m_comboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Puts the picked preset's text into Value; text that does not parse leaves Value
                // unchanged. Apply is rechecked either way.
                double fontSize = 0d;
                string sizeText = this.m_comboBoxSize.Text;
                if (double.TryParse(sizeText, out fontSize))
                {
                    this.m_comboBoxSize.Value = fontSize;
                }
                CheckApplyEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



    }
}
