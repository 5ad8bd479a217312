/*
 * Edits a TextStyle through a panel of WinForms inputs. UpdateControl copies the style into the
 * inputs while m_initial is true, so nothing is echoed back. User edits then flow through the
 * change handlers, which write one property into the stored style, set m_isApply and raise
 * TextStyleChanged with that style. Font size, height and width are converted between map units
 * and displayed units through FontWrap, using the attached map object. When that object is a Map
 * or MapLayout, its Drawn event re-derives the displayed sizes unless the redraw followed an edit
 * made here. Focus and click handlers open, keep open or close a hosting ToolStripDropDown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// User control whose state is the stored TextStyle, the map object used for unit conversion
    /// and a few flags that gate which inputs are enabled or visible.
    /// </summary>
    internal class TextStylePicker : UIUserControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// Designer container released by Dispose. The ErrorProvider created in the constructor is
        /// not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelFontName;
        private ComboBoxFont m_comboBoxName;
        private UILabel m_labelAlignment;
        private UILabel m_labelBackColor;
        private UILabel m_labelForeColor;
        private UILabel m_labelHeight;
        private UILabel m_labelWidth;
        private UILabel m_labelItalicAngle;
        private UILabel m_labelRotation;
        private UILabel m_labelSize;
        private ComboBoxNumeric m_comboBoxSize;
        private UIComboBox m_comboBoxAlignment;
        private System.Windows.Forms.NumericUpDown m_numericUpDownItalicAngle;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private System.Windows.Forms.NumericUpDown m_numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeight;
        private UIPanel m_panel;
        private ColorButton m_colorButtonBackColor;
        private ColorButton m_colorButtonForeColor;
        private UIGroupBox m_groupBoxFontEffect;
        private UICheckBox m_checkBoxShadow;
        private UICheckBox m_checkBoxBold;
        private UICheckBox m_checkBoxOutline;
        private UICheckBox m_checkBoxItalic;
        private UICheckBox m_checkBoxFixedSize;
        private UICheckBox m_checkBoxTransparent;
        private UICheckBox m_checkBoxStrikeout;
        private UICheckBox m_checkBoxUnderline;
        private UICheckBox m_checkBoxGround;
        /// <summary>
        /// label1 and label2 show the unit suffix beside the height and width boxes.
        /// IsFontSizeEnable enables and disables them together with those boxes.
        /// </summary>
        private UILabel label2;
        private UILabel label1;
        /// <summary>
        /// The anchor percentage boxes accept -100 to 100 and are hidden until BelongTheme3D is
        /// set. ControlValueChanged turns their values into m_anchorPoint.
        /// </summary>
        private UITrackBarTextBox m_textBoxVertical;
        private UITrackBarTextBox m_textBoxHorizontal;
        private UILabel m_labelVertical;
        private UILabel m_labelHorizontal;
        /// <summary>
        /// Shows validation errors beside the size combo, the height and width boxes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider m_errorProvider;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The anchor boxes sit at the same coordinates as the size and height rows, at y 56 and
        /// 83. They can share them because they start hidden, and UpdateControlVisible moves the
        /// other rows down when it shows them. The designer also wires LostFocus of most inputs to
        /// Control_LostFocus.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFontName = new UILabel();
            this.m_labelAlignment = new UILabel();
            this.m_labelBackColor = new UILabel();
            this.m_labelForeColor = new UILabel();
            this.m_labelHeight = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_labelItalicAngle = new UILabel();
            this.m_labelRotation = new UILabel();
            this.m_labelSize = new UILabel();
            this.m_comboBoxSize = new ComboBoxNumeric();
            this.m_comboBoxAlignment = new UIComboBox();
            this.m_numericUpDownItalicAngle = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.m_panel = new UIPanel();
            this.m_textBoxVertical = new UITrackBarTextBox();
            this.m_textBoxHorizontal = new UITrackBarTextBox();
            this.m_labelVertical = new UILabel();
            this.label2 = new UILabel();
            this.m_labelHorizontal = new UILabel();
            this.label1 = new UILabel();
            this.m_groupBoxFontEffect = new UIGroupBox();
            this.m_checkBoxGround = new UICheckBox();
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
            this.m_comboBoxName = new ComboBoxFont();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownItalicAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).BeginInit();
            this.m_panel.SuspendLayout();
            this.m_groupBoxFontEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontName.Location = new System.Drawing.Point(5, 7);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = "FontName:";
            // 
            // m_labelAlignment
            // 
            this.m_labelAlignment.AutoSize = true;
            this.m_labelAlignment.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAlignment.Location = new System.Drawing.Point(5, 33);
            this.m_labelAlignment.Name = "m_labelAlignment";
            this.m_labelAlignment.Size = new System.Drawing.Size(65, 12);
            this.m_labelAlignment.TabIndex = 2;
            this.m_labelAlignment.Text = "Alinement:";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(5, 221);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 22;
            this.m_labelBackColor.Text = "BackColor:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelForeColor.Location = new System.Drawing.Point(5, 194);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelForeColor.TabIndex = 20;
            this.m_labelForeColor.Text = "ForeColor:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(5, 84);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(71, 12);
            this.m_labelHeight.TabIndex = 10;
            this.m_labelHeight.Text = "TextHeight:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(5, 111);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelWidth.TabIndex = 13;
            this.m_labelWidth.Text = "TextWidth:";
            // 
            // m_labelItalicAngle
            // 
            this.m_labelItalicAngle.AutoSize = true;
            this.m_labelItalicAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelItalicAngle.Location = new System.Drawing.Point(5, 165);
            this.m_labelItalicAngle.Name = "m_labelItalicAngle";
            this.m_labelItalicAngle.Size = new System.Drawing.Size(77, 12);
            this.m_labelItalicAngle.TabIndex = 18;
            this.m_labelItalicAngle.Text = "ItalicAngle:";
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(5, 138);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 16;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_labelSize
            // 
            this.m_labelSize.AutoSize = true;
            this.m_labelSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSize.Location = new System.Drawing.Point(5, 59);
            this.m_labelSize.Name = "m_labelSize";
            this.m_labelSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelSize.TabIndex = 8;
            this.m_labelSize.Text = "FontSize:";
            // 
            // m_comboBoxSize
            // 
            this.m_comboBoxSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSize.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSize.DecimalDigits = 22;
            this.m_comboBoxSize.FormattingEnabled = true;
            this.m_comboBoxSize.Location = new System.Drawing.Point(100, 56);
            this.m_comboBoxSize.Name = "m_comboBoxSize";
            this.m_comboBoxSize.ShowErrorTip = false;
            this.m_comboBoxSize.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxSize.TabIndex = 9;
            this.m_comboBoxSize.Value = 0D;
            this.m_comboBoxSize.LostFocus += new System.EventHandler(this.m_comboBoxSize_LostFocus);
            // 
            // m_comboBoxAlignment
            // 
            this.m_comboBoxAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAlignment.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAlignment.FormattingEnabled = true;
            this.m_comboBoxAlignment.Location = new System.Drawing.Point(100, 30);
            this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
            this.m_comboBoxAlignment.Size = new System.Drawing.Size(133, 20);
            this.m_comboBoxAlignment.TabIndex = 3;
            this.m_comboBoxAlignment.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_numericUpDownItalicAngle
            // 
            this.m_numericUpDownItalicAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownItalicAngle.DecimalPlaces = 1;
            this.m_numericUpDownItalicAngle.Location = new System.Drawing.Point(100, 163);
            this.m_numericUpDownItalicAngle.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.m_numericUpDownItalicAngle.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.m_numericUpDownItalicAngle.Name = "m_numericUpDownItalicAngle";
            this.m_numericUpDownItalicAngle.Size = new System.Drawing.Size(133, 21);
            this.m_numericUpDownItalicAngle.TabIndex = 19;
            this.m_numericUpDownItalicAngle.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRotation.DecimalPlaces = 1;
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(100, 136);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(133, 21);
            this.m_numericUpDownRotation.TabIndex = 17;
            this.m_numericUpDownRotation.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownWidth.DecimalPlaces = 2;
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(100, 109);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(80, 21);
            this.m_numericUpDownWidth.TabIndex = 14;
            this.m_numericUpDownWidth.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_numericUpDownHeight
            // 
            this.m_numericUpDownHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownHeight.DecimalPlaces = 2;
            this.m_numericUpDownHeight.Location = new System.Drawing.Point(100, 82);
            this.m_numericUpDownHeight.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.m_numericUpDownHeight.Name = "m_numericUpDownHeight";
            this.m_numericUpDownHeight.Size = new System.Drawing.Size(80, 21);
            this.m_numericUpDownHeight.TabIndex = 11;
            this.m_numericUpDownHeight.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_panel
            // 
            this.m_panel.AutoScroll = true;
            this.m_panel.BackColor = System.Drawing.Color.Transparent;
            this.m_panel.Controls.Add(this.m_textBoxVertical);
            this.m_panel.Controls.Add(this.m_textBoxHorizontal);
            this.m_panel.Controls.Add(this.m_labelVertical);
            this.m_panel.Controls.Add(this.label2);
            this.m_panel.Controls.Add(this.m_labelHorizontal);
            this.m_panel.Controls.Add(this.label1);
            this.m_panel.Controls.Add(this.m_groupBoxFontEffect);
            this.m_panel.Controls.Add(this.m_colorButtonForeColor);
            this.m_panel.Controls.Add(this.m_colorButtonBackColor);
            this.m_panel.Controls.Add(this.m_comboBoxSize);
            this.m_panel.Controls.Add(this.m_numericUpDownHeight);
            this.m_panel.Controls.Add(this.m_labelFontName);
            this.m_panel.Controls.Add(this.m_numericUpDownWidth);
            this.m_panel.Controls.Add(this.m_comboBoxName);
            this.m_panel.Controls.Add(this.m_numericUpDownRotation);
            this.m_panel.Controls.Add(this.m_labelAlignment);
            this.m_panel.Controls.Add(this.m_numericUpDownItalicAngle);
            this.m_panel.Controls.Add(this.m_labelBackColor);
            this.m_panel.Controls.Add(this.m_labelForeColor);
            this.m_panel.Controls.Add(this.m_labelHeight);
            this.m_panel.Controls.Add(this.m_labelWidth);
            this.m_panel.Controls.Add(this.m_comboBoxAlignment);
            this.m_panel.Controls.Add(this.m_labelItalicAngle);
            this.m_panel.Controls.Add(this.m_labelRotation);
            this.m_panel.Controls.Add(this.m_labelSize);
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Margin = new System.Windows.Forms.Padding(2);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(235, 411);
            this.m_panel.TabIndex = 0;
            // 
            // m_textBoxVertical
            // 
            this.m_textBoxVertical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxVertical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxVertical.Increment = 1;
            this.m_textBoxVertical.Location = new System.Drawing.Point(100, 83);
            this.m_textBoxVertical.MaxValue = 100;
            this.m_textBoxVertical.MinValue = -100;
            this.m_textBoxVertical.Name = "m_textBoxVertical";
            this.m_textBoxVertical.ReadOnly = false;
            this.m_textBoxVertical.Size = new System.Drawing.Size(132, 21);
            this.m_textBoxVertical.TabIndex = 7;
            this.m_textBoxVertical.Value = 0;
            this.m_textBoxVertical.Visible = false;
            // 
            // m_textBoxHorizontal
            // 
            this.m_textBoxHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHorizontal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxHorizontal.Increment = 1;
            this.m_textBoxHorizontal.Location = new System.Drawing.Point(100, 56);
            this.m_textBoxHorizontal.MaxValue = 100;
            this.m_textBoxHorizontal.MinValue = -100;
            this.m_textBoxHorizontal.Name = "m_textBoxHorizontal";
            this.m_textBoxHorizontal.ReadOnly = false;
            this.m_textBoxHorizontal.Size = new System.Drawing.Size(132, 21);
            this.m_textBoxHorizontal.TabIndex = 5;
            this.m_textBoxHorizontal.Value = 0;
            this.m_textBoxHorizontal.Visible = false;
            // 
            // m_labelVertical
            // 
            this.m_labelVertical.AutoSize = true;
            this.m_labelVertical.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVertical.Location = new System.Drawing.Point(5, 86);
            this.m_labelVertical.Name = "m_labelVertical";
            this.m_labelVertical.Size = new System.Drawing.Size(77, 12);
            this.m_labelVertical.TabIndex = 6;
            this.m_labelVertical.Text = "Vertical(%):";
            this.m_labelVertical.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(185, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "(0.1mm)";
            // 
            // m_labelHorizontal
            // 
            this.m_labelHorizontal.AutoSize = true;
            this.m_labelHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHorizontal.Location = new System.Drawing.Point(5, 59);
            this.m_labelHorizontal.Name = "m_labelHorizontal";
            this.m_labelHorizontal.Size = new System.Drawing.Size(89, 12);
            this.m_labelHorizontal.TabIndex = 4;
            this.m_labelHorizontal.Text = "Horizontal(%):";
            this.m_labelHorizontal.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(185, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "(0.1mm)";
            // 
            // m_groupBoxFontEffect
            // 
            this.m_groupBoxFontEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFontEffect.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxGround);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
            this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
            this.m_groupBoxFontEffect.Location = new System.Drawing.Point(5, 244);
            this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
            this.m_groupBoxFontEffect.Size = new System.Drawing.Size(225, 108);
            this.m_groupBoxFontEffect.TabIndex = 24;
            this.m_groupBoxFontEffect.TabStop = false;
            this.m_groupBoxFontEffect.Text = "FontEffect";
            // 
            // m_checkBoxGround
            // 
            this.m_checkBoxGround.AutoSize = true;
            this.m_checkBoxGround.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGround.Location = new System.Drawing.Point(8, 64);
            this.m_checkBoxGround.Name = "m_checkBoxGround";
            this.m_checkBoxGround.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxGround.TabIndex = 4;
            this.m_checkBoxGround.Text = "Ground";
            this.m_checkBoxGround.UseVisualStyleBackColor = true;
            this.m_checkBoxGround.Visible = false;
            this.m_checkBoxGround.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxItalic
            // 
            this.m_checkBoxItalic.AutoSize = true;
            this.m_checkBoxItalic.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxItalic.Location = new System.Drawing.Point(8, 42);
            this.m_checkBoxItalic.Name = "m_checkBoxItalic";
            this.m_checkBoxItalic.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxItalic.TabIndex = 2;
            this.m_checkBoxItalic.Text = "Italic";
            this.m_checkBoxItalic.UseVisualStyleBackColor = true;
            this.m_checkBoxItalic.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxFixedSize
            // 
            this.m_checkBoxFixedSize.AutoSize = true;
            this.m_checkBoxFixedSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFixedSize.Location = new System.Drawing.Point(81, 64);
            this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
            this.m_checkBoxFixedSize.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxFixedSize.TabIndex = 5;
            this.m_checkBoxFixedSize.Text = "SizeFixed";
            this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
            this.m_checkBoxFixedSize.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxTransparent
            // 
            this.m_checkBoxTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxTransparent.AutoSize = true;
            this.m_checkBoxTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransparent.Location = new System.Drawing.Point(81, 86);
            this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
            this.m_checkBoxTransparent.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxTransparent.TabIndex = 7;
            this.m_checkBoxTransparent.Text = "BackTransparent";
            this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
            this.m_checkBoxTransparent.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxOutline
            // 
            this.m_checkBoxOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxOutline.AutoSize = true;
            this.m_checkBoxOutline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOutline.Location = new System.Drawing.Point(8, 86);
            this.m_checkBoxOutline.Name = "m_checkBoxOutline";
            this.m_checkBoxOutline.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxOutline.TabIndex = 6;
            this.m_checkBoxOutline.Text = "Outline";
            this.m_checkBoxOutline.UseVisualStyleBackColor = true;
            this.m_checkBoxOutline.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxStrikeout
            // 
            this.m_checkBoxStrikeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxStrikeout.AutoSize = true;
            this.m_checkBoxStrikeout.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStrikeout.Location = new System.Drawing.Point(81, 20);
            this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
            this.m_checkBoxStrikeout.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxStrikeout.TabIndex = 1;
            this.m_checkBoxStrikeout.Text = "StrikeOut";
            this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
            this.m_checkBoxStrikeout.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxShadow
            // 
            this.m_checkBoxShadow.AutoSize = true;
            this.m_checkBoxShadow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShadow.Location = new System.Drawing.Point(8, 64);
            this.m_checkBoxShadow.Name = "m_checkBoxShadow";
            this.m_checkBoxShadow.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxShadow.TabIndex = 4;
            this.m_checkBoxShadow.Text = "Shadow";
            this.m_checkBoxShadow.UseVisualStyleBackColor = true;
            this.m_checkBoxShadow.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxUnderline
            // 
            this.m_checkBoxUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxUnderline.AutoSize = true;
            this.m_checkBoxUnderline.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUnderline.Location = new System.Drawing.Point(81, 42);
            this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
            this.m_checkBoxUnderline.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxUnderline.TabIndex = 3;
            this.m_checkBoxUnderline.Text = "Underline";
            this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
            this.m_checkBoxUnderline.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_checkBoxBold
            // 
            this.m_checkBoxBold.AutoSize = true;
            this.m_checkBoxBold.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBold.Location = new System.Drawing.Point(8, 20);
            this.m_checkBoxBold.Name = "m_checkBoxBold";
            this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxBold.TabIndex = 0;
            this.m_checkBoxBold.Text = "Bold";
            this.m_checkBoxBold.UseVisualStyleBackColor = true;
            this.m_checkBoxBold.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // m_colorButtonForeColor
            // 
            this.m_colorButtonForeColor.AlphaEnabled = false;
            this.m_colorButtonForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonForeColor.Location = new System.Drawing.Point(100, 190);
            this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
            this.m_colorButtonForeColor.ShowOtherColor = false;
            this.m_colorButtonForeColor.Size = new System.Drawing.Size(133, 21);
            this.m_colorButtonForeColor.TabIndex = 21;
            this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
            // 
            // m_colorButtonBackColor
            // 
            this.m_colorButtonBackColor.AlphaEnabled = false;
            this.m_colorButtonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonBackColor.Location = new System.Drawing.Point(100, 217);
            this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
            this.m_colorButtonBackColor.ShowOtherColor = false;
            this.m_colorButtonBackColor.Size = new System.Drawing.Size(133, 21);
            this.m_colorButtonBackColor.TabIndex = 23;
            this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_comboBoxName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxName.DropDownWidth = 1;
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.ItemHeight = 16;
            this.m_comboBoxName.Location = new System.Drawing.Point(100, 3);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new System.Drawing.Size(133, 22);
            this.m_comboBoxName.TabIndex = 1;
            this.m_comboBoxName.LostFocus += new System.EventHandler(this.Control_LostFocus);
            // 
            // TextStylePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_panel);
            this.Name = "TextStylePicker";
            this.Size = new System.Drawing.Size(235, 411);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownItalicAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).EndInit();
            this.m_panel.ResumeLayout(false);
            this.m_panel.PerformLayout();
            this.m_groupBoxFontEffect.ResumeLayout(false);
            this.m_groupBoxFontEffect.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Builds the layout, creates the error provider and fills the lists before any change
        /// handler is attached, so the filling runs with no handlers listening.
        /// </summary>
        public TextStylePicker()
        {
            InitializeComponent();

            // Created outside the designer container, so Dispose does not release it.
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();

            this.InitializeControl();

            // Captions are localized at Load rather than here.
            this.Load += new EventHandler(TextStylePicker_Load);

            // The numeric boxes already have Control_LostFocus from the designer. Handlers run in
            // subscription order, so the drop-down check runs before the value is committed here.
            this.m_numericUpDownHeight.LostFocus += new System.EventHandler(this.NumericUpDown_LostFocus);
            this.m_numericUpDownWidth.LostFocus += new System.EventHandler(this.NumericUpDown_LostFocus);
            this.m_numericUpDownRotation.LostFocus += new System.EventHandler(this.NumericUpDown_LostFocus);
            this.m_numericUpDownItalicAngle.LostFocus += new System.EventHandler(this.NumericUpDown_LostFocus);

            // The clicks turn off AutoClose of a hosting drop-down, so opening the color popup
            // does not close the panel.
            this.m_colorButtonForeColor.Click += new System.EventHandler(this.m_colorButtonForeColor_Click);
            this.m_colorButtonBackColor.Click += new System.EventHandler(this.m_colorButtonBackColor_Click);
            // 颜色选择控件点击确定操作后,焦点依然不能还原到控件面板上
            this.m_colorButtonForeColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            // After a color popup closes, focus is sent back to the hosting drop-down.
            this.m_colorButtonBackColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            // ColorChanged and ColorChangeContinuing apply the same update. The continuing event
            // gives live feedback while a color is still being chosen.
            this.m_colorButtonForeColor.ColorChanged += new EventHandler(this.m_colorButtonForeColor_ColorChanged);
            this.m_colorButtonBackColor.ColorChanged += new EventHandler(this.m_colorButtonBackColor_ColorChanged);
            this.m_colorButtonBackColor.ColorChangeContinuing += new EventHandler(this.m_colorButtonBackColor_ColorChangeContinuing);
            this.m_colorButtonForeColor.ColorChangeContinuing += new EventHandler(this.m_colorButtonForeColor_ColorChangeContinuing);

            // Picking a preset and typing a size both route to one handler. That handler only acts
            // while the combo has focus, or once after a lost-focus restore.
            this.m_comboBoxSize.SelectedIndexChanged += new EventHandler(this.m_comboBoxSize_TextChanged);
            this.m_comboBoxSize.TextChanged += new EventHandler(this.m_comboBoxSize_TextChanged);
            this.m_comboBoxSize.LostFocus += new EventHandler(this.m_comboBoxSize_LostFocus);
            // TextChanged validates typed width and height text, and ValueChanged (lines below)
            // commits focused edits.
            this.m_numericUpDownHeight.TextChanged += new System.EventHandler(this.WidthAndHightTextChanged);
            this.m_numericUpDownWidth.TextChanged += new System.EventHandler(this.WidthAndHightTextChanged);
            // Rotation and italic angle are applied both on typed text and on ValueChanged, so
            // spinning and typing each update the style.
            this.m_numericUpDownRotation.TextChanged += new System.EventHandler(this.RotationTextChanged);
            this.m_numericUpDownItalicAngle.TextChanged += new System.EventHandler(this.ItalicAngleTextChanged);
            this.m_comboBoxAlignment.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_textBoxVertical.TextChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_textBoxHorizontal.TextChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_numericUpDownItalicAngle.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_numericUpDownRotation.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_numericUpDownWidth.ValueChanged += new System.EventHandler(this.OnFontWidthChanged);
            this.m_numericUpDownHeight.ValueChanged += new System.EventHandler(this.OnFontHeightChanged);
            // Every check box funnels into ControlValueChanged, which dispatches on the sender.
            this.m_checkBoxItalic.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxFixedSize.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxTransparent.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxOutline.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxStrikeout.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxShadow.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxUnderline.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxBold.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_checkBoxGround.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            this.m_comboBoxName.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
        }

        //窗口初始化
        private void TextStylePicker_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer's placeholder captions with localized resource strings.
            ProcessUIString();
        }

        //为UI控件初始化资源，用于资源国际化
        private void ProcessUIString()
        {
            // If one resource lookup throws, the assignments after it are skipped and those
            // controls keep their designer text.
            try
            {
                this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
                this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
                this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
                this.m_checkBoxOutline.Text = CoreResources.String_FillMode3D_Line;
                this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
                this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
                this.m_checkBoxTransparent.Text = CoreResources.String_BackOpaque;
                this.m_checkBoxUnderline.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
                this.m_labelAlignment.Text = CoreResources.String_Label_Alignment;
                this.m_labelHorizontal.Text = ControlsResources.String_Label_AnchorSetting_Horizontal;
                this.m_labelVertical.Text = ControlsResources.String_Label_AnchorSetting_Vertical;
                this.m_labelBackColor.Text = CoreResources.String_Label_BackColor;
                this.m_labelFontName.Text = CoreResources.String_Label_FontName;
                this.m_labelForeColor.Text = CoreResources.String_Label_TextColor;
                this.m_labelHeight.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
                this.m_labelRotation.Text = CoreResources.String_Label_RotationAngle;
                this.m_labelSize.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontSize;
                this.m_labelWidth.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;
                this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
                this.m_labelItalicAngle.Text = CoreResources.String_Label_ItalicAngle;

                // The Ground caption is set even while the box is hidden. It only shows when
                // BelongTheme3D is true.
                this.m_checkBoxGround.Text = CoreResources.String_AltitudeMode_ClampToGround;


            }
            catch
            {
            }
        }

        #region 成员变量

        /// <summary>
        /// True while code, not the user, is filling the inputs. Every handler that writes to the
        /// style requires it to be false. It starts true, so nothing is propagated before the first
        /// UpdateControl finishes.
        /// </summary>
        private bool m_initial = true;
        /// <summary>
        /// Set after an edit here changes the style. The next Drawn event then skips re-deriving
        /// sizes from the map and clears the flag, so the redraw caused by the edit does not
        /// overwrite the inputs.
        /// </summary>
        private bool m_isApply = false;
        /// <summary>
        /// Backing field for the TextStyleChanged accessors. It is raised with the stored style
        /// after each applied edit.
        /// </summary>
        private event TextStyleChangedEventHandler textStyleChanged;

        /// <summary>
        /// Style being edited. Handlers set properties on this stored instance and pass it in the
        /// event args.
        /// </summary>
        private TextStyle m_textStyle;
        /// <summary>
        /// Map, MapLayout or other object handed to FontWrap for unit conversion. When it is null,
        /// height conversions fall back to dividing or multiplying by 10.
        /// </summary>
        private object m_mapObject;
        private bool m_isRotationEnable = true;
        /// <summary>
        /// Together with the style's Italic flag, decides whether the italic angle input is
        /// enabled.
        /// </summary>
        private bool m_belongTheme = true;
        private bool m_bCanRotation;//是否允许旋转
        private bool m_belongTheme3D;
        /// <summary>
        /// Mirrors the Ground check box. It is not written into the style.
        /// </summary>
        private bool m_isSelectedGround;

        /// <summary>
        /// Anchor as fractions. The anchor boxes show it as whole percentages.
        /// </summary>
        private Point2D m_anchorPoint;
        /// <summary>
        /// One-shot flag that lets m_comboBoxSize_TextChanged apply the text restored by
        /// m_comboBoxSize_LostFocus, although the combo no longer has focus.
        /// </summary>
        private bool m_changeByLostFocus = false;
        #endregion

        #region 属性
        /// <summary>
        /// Explicit accessors over the private event field that the handlers invoke.
        /// </summary>
        public event TextStyleChangedEventHandler TextStyleChanged
        {
            add
            {
                this.textStyleChanged += value;
            }
            remove
            {
                this.textStyleChanged -= value;
            }
        }

        /// <summary>
        /// Asymmetric: the getter reports whether the box is checked, while the setter only enables
        /// or disables it.
        /// </summary>
        internal bool IsFixedSizeEnable
        {
            get
            {
                return m_checkBoxFixedSize.Checked;
            }
            set
            {
                m_checkBoxFixedSize.Enabled = value;
            }
        }
        /// <summary>
        /// The getter is true only when all three size inputs are enabled. The setter also toggles
        /// their labels and unit labels.
        /// </summary>
        internal bool IsFontSizeEnable
        {
            get
            {
                return m_numericUpDownHeight.Enabled && this.m_numericUpDownWidth.Enabled && this.m_comboBoxSize.Enabled;
            }
            set
            {
                this.m_numericUpDownHeight.Enabled = value;
                this.m_numericUpDownWidth.Enabled = value;
                this.m_comboBoxSize.Enabled = value;
                this.m_labelSize.Enabled = value;
                this.m_labelHeight.Enabled = value;
                this.m_labelWidth.Enabled = value;
                this.label1.Enabled = value;
                this.label2.Enabled = value;
            }
        }
        /// <summary>
        /// A null assignment is ignored and the previous style kept. Any non-null value, even the
        /// same instance, is stored and triggers a full UpdateControl.
        /// </summary>
        public TextStyle TextStyle
        {
            get
            {
                return this.m_textStyle;
            }
            set
            {
                if (value != null)
                {
                    this.m_textStyle = value;
                    this.UpdateControl();
                }
            }
        }

        /// <summary>
        /// Null, or the object already held, is ignored.
        /// </summary>
        public object MapObject
        {
            get
            {
                return m_mapObject;
            }
            set
            {
                try
                {
                    if (value != null && m_mapObject != value)
                    {
                        m_mapObject = value;
                        this.UnRegisterMapDrawnEvent();

                        // Only a Map or a MapLayout gets a Drawn subscription. Any other object is
                        // still stored and used for conversions.
                        Map map = m_mapObject as Map;
                        if (map != null)
                        {
                            map.Drawn += new SuperMap.UI.MapDrawnEventHandler(this.map_Drawn);
                        }
                        MapLayout layout = m_mapObject as MapLayout;
                        if (layout != null)
                        {
                            layout.Drawn += new MapLayoutDrawnEventHandler(mapLayout_Drawn);
                        }

                        // Re-derives the displayed size and width in the new object's scale.
                        this.OnMapObjectChanged();
                    }
                }
                catch (System.Exception e)
                {
                    // Failures are written to the application output as a stack trace rather than
                    // raised to the caller.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Detaches the Drawn handlers from whatever m_mapObject holds at the time of the call. It
        /// is public so an owner can detach before discarding the picker.
        /// </summary>
        public void UnRegisterMapDrawnEvent()
        {
            try
            {
                Map map = m_mapObject as Map;
                if (map != null)
                {
                    map.Drawn -= new SuperMap.UI.MapDrawnEventHandler(this.map_Drawn);
                }
                MapLayout layout = m_mapObject as MapLayout;
                if (layout != null)
                {
                    layout.Drawn -= new MapLayoutDrawnEventHandler(mapLayout_Drawn);
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables or disables the rotation input at once, whether or not a style is set.
        /// CanRotation and the Ground check box write the same Enabled state, so the last writer
        /// wins.
        /// </summary>
        public bool IsRotationEnable
        {
            get
            {
                return m_isRotationEnable;
            }
            set
            {
                try
                {
                    m_isRotationEnable = value;
                    this.m_numericUpDownRotation.Enabled = m_isRotationEnable;
                    this.m_labelRotation.Enabled = m_isRotationEnable;
                }
                catch (System.Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// The italic angle input is enabled only when this flag and the style's Italic are both
        /// true. With no style yet, only the flag is stored; UpdateControl applies it later.
        /// </summary>
        public bool BelongTheme
        {
            get
            {
                return m_belongTheme;
            }
            set
            {
                try
                {
                    m_belongTheme = value;

                    if (m_textStyle != null)
                    {
                        this.m_numericUpDownItalicAngle.Enabled = m_belongTheme && m_textStyle.Italic;
                        this.m_labelItalicAngle.Enabled = m_belongTheme && m_textStyle.Italic;
                    }
                }
                catch (System.Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Touches the rotation input only once a style has been set.
        /// </summary>
        public bool CanRotation
        {
            get
            {
                return m_bCanRotation;
            }
            set
            {
                try
                {
                    m_bCanRotation = value;
                    if (this.m_textStyle != null)
                    {
                        this.m_numericUpDownRotation.Enabled = m_bCanRotation;
                        this.m_labelRotation.Enabled = m_bCanRotation;
                    }
                }
                catch (System.Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Acts only on a real change. Ground and Shadow share one spot in the effects box, so they
        /// swap visibility, and the anchor rows are shown or hidden.
        /// </summary>
        public bool BelongTheme3D
        {
            get
            {
                return m_belongTheme3D;
            }
            set
            {
                try
                {
                    if (m_belongTheme3D != value)
                    {
                        m_belongTheme3D = value;
                        m_checkBoxGround.Visible = m_belongTheme3D;
                        m_checkBoxShadow.Visible = !m_belongTheme3D;
                        this.UpdateControlVisible();
                    }
                }
                catch (System.Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Always stored, but the check box is synced only in 3D mode. Checking it raises
        /// CheckedChanged, so outside initialization it also triggers ControlValueChanged and
        /// TextStyleChanged.
        /// </summary>
        public bool IsSelectedGround
        {
            get
            {
                return this.m_isSelectedGround;
            }
            set
            {
                m_isSelectedGround = value;
                if (this.BelongTheme3D)
                {
                    m_checkBoxGround.Checked = m_isSelectedGround;
                    m_numericUpDownRotation.Enabled = m_checkBoxGround.Checked;
                    m_labelRotation.Enabled = m_checkBoxGround.Checked;
                }
            }
        }

        /// <summary>
        /// Fractions are shown as truncated percentages, e.g. X 0.256 shows 25. A later edit of
        /// either box rebuilds the point from the percentages, giving 0.25.
        /// </summary>
        public Point2D AnchorPoint
        {
            get { return this.m_anchorPoint; }
            set
            {
                this.m_anchorPoint = value;
                this.m_textBoxHorizontal.Value = (int)(this.m_anchorPoint.X * 100);
                this.m_textBoxVertical.Value = (int)(this.m_anchorPoint.Y * 100);
            }
        }

        /// <summary>
        /// When hosted, the panel is undocked so it keeps its designer size of 235×411. Setting
        /// false does not dock it again.
        /// </summary>
        internal override bool IsInHost
        {
            get
            {
                return base.IsInHost;
            }

            set
            {
                base.IsInHost = value;
                if (value)
                {
                    this.m_panel.Dock = DockStyle.None;
                }
            }
        }
        #endregion

        #region 类方法
        /// <summary>
        /// Fills the font, size and alignment lists. A failure stops the filling, leaving the later
        /// lists partly or entirely empty.
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                this.m_comboBoxName.InitializeFontComboBox();
                this.m_comboBoxName.DropDownHeight = this.m_comboBoxName.ItemHeight * 20;
                // Twenty font rows are capped by the control height. With ItemHeight 16 and Height
                // 411, min(320, 411) gives 320.
                this.m_comboBoxName.DropDownHeight = Math.Min(this.m_comboBoxName.DropDownHeight, this.Height);

                // Preset sizes only. The combo is not a DropDownList, so other typed sizes are
                // also accepted.
                this.m_comboBoxSize.Items.Clear();
                this.m_comboBoxSize.Items.Add("1");
                this.m_comboBoxSize.Items.Add("2");
                this.m_comboBoxSize.Items.Add("3");
                this.m_comboBoxSize.Items.Add("4");
                this.m_comboBoxSize.Items.Add("5");
                this.m_comboBoxSize.Items.Add("5.5");
                this.m_comboBoxSize.Items.Add("6.5");
                this.m_comboBoxSize.Items.Add("7.5");
                this.m_comboBoxSize.Items.Add("8");
                this.m_comboBoxSize.Items.Add("9");
                this.m_comboBoxSize.Items.Add("10");
                this.m_comboBoxSize.Items.Add("11");
                this.m_comboBoxSize.Items.Add("12");
                this.m_comboBoxSize.Items.Add("14");
                this.m_comboBoxSize.Items.Add("16");
                this.m_comboBoxSize.Items.Add("18");
                this.m_comboBoxSize.Items.Add("20");
                this.m_comboBoxSize.Items.Add("22");
                this.m_comboBoxSize.Items.Add("24");
                this.m_comboBoxSize.Items.Add("26");
                this.m_comboBoxSize.Items.Add("28");
                this.m_comboBoxSize.Items.Add("36");
                this.m_comboBoxSize.Items.Add("48");
                this.m_comboBoxSize.Items.Add("72");
                // The preset drop-down is capped at half the control height, e.g. 411 / 2 = 205.
                this.m_comboBoxSize.DropDownHeight = Math.Min(this.m_comboBoxSize.DropDownHeight, this.Height / 2);

                // Each item carries its TextAlignment as Data, and UpdateControl matches on Data.
                // The order here is display order only.
                this.m_comboBoxAlignment.Items.Clear();
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineLeft, ControlsResources.String_TextAlignment_LeftBaseline));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineRight, ControlsResources.String_TextAlignment_RightBaseline));
                this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineCenter, ControlsResources.String_TextAlignment_MidBaseline));


            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据主属性更新控件
        /// </summary>
        private void UpdateControl()
        {
            // Raised for the whole refresh so the assignments below do not run the write-back
            // handlers. It is reset after the try, so an exception does not leave it stuck.
            this.m_initial = true;

            try
            {
                if (m_textStyle != null)
                {
                    // Clears error marks left from earlier invalid input.
                    this.m_errorProvider.Clear();

                    m_comboBoxName.Text = m_textStyle.FontName;
                    
                    double height = m_textStyle.FontHeight;
                    // Map height becomes a font size through FontWrap, honoring IsSizeFixed, and
                    // DoubleToString formats it.
                    double size = FontWrap.MapHeightToFontSize(height, this.m_mapObject, m_textStyle.IsSizeFixed);
                    this.m_comboBoxSize.Text = DoubleToString(size);
                    double width = FontWrap.MapWidthToFontWidth(m_textStyle.FontWidth, this.m_mapObject, m_textStyle.IsSizeFixed);
                    // The width box shows the converted width times 20, and the height box shows
                    // size / 0.283. For size 12 that is 42.40.
                    this.m_numericUpDownWidth.Value = Convert.ToDecimal(width) * 20;
                    double heightCurrent = size / 0.283;
                    this.m_numericUpDownHeight.Value = Convert.ToDecimal(heightCurrent);

                    // Selects the first item whose Data equals the style's alignment.
                    foreach (ComboBoxItem item in this.m_comboBoxAlignment.Items)
                    {
                        if ((TextAlignment)item.Data == this.m_textStyle.Alignment)
                        {
                            m_comboBoxAlignment.SelectedItem = item;
                            break;
                        }
                    }

                    if (m_comboBoxAlignment.SelectedItem == null)
                    {
                        m_comboBoxAlignment.SelectedIndex = -1;
                    }

                    // Colors and effect flags are copied directly. The Transparent box shows the
                    // inverse of BackOpaque.
                    this.m_colorButtonBackColor.Color = m_textStyle.BackColor;
                    this.m_colorButtonForeColor.Color = m_textStyle.ForeColor;
                    this.m_checkBoxBold.Checked = m_textStyle.Bold;
                    this.m_checkBoxItalic.Checked = m_textStyle.Italic;
                    this.m_checkBoxUnderline.Checked = m_textStyle.Underline;
                    this.m_checkBoxStrikeout.Checked = m_textStyle.Strikeout;
                    this.m_checkBoxShadow.Checked = m_textStyle.Shadow;
                    this.m_checkBoxOutline.Checked = m_textStyle.Outline;
                    this.m_checkBoxTransparent.Checked = !m_textStyle.BackOpaque;

                    // Outline can only be toggled while the background is transparent. Back color
                    // stays editable when the background is opaque or outlined, so BackOpaque
                    // false with Outline false disables it.
                    m_checkBoxOutline.Enabled = this.m_checkBoxTransparent.Checked;
                    //如果是显示框线时，开启背景色
                    this.m_colorButtonBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                    this.m_labelBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;

                    this.m_checkBoxFixedSize.Checked = m_textStyle.IsSizeFixed;

                    // Normalizes a negative rotation in the style itself, adding 360 once, e.g.
                    // -30 becomes 330, within the box's 0 to 360 range.
                    if (m_textStyle.Rotation < 0)
                    {
                        m_textStyle.Rotation += 360;
                    }
                    this.m_numericUpDownRotation.Value = Convert.ToDecimal(m_textStyle.Rotation);
                    this.m_numericUpDownItalicAngle.Enabled = m_textStyle.Italic && this.m_belongTheme;
                    this.m_labelItalicAngle.Enabled = m_textStyle.Italic && this.m_belongTheme;
                    // A NumericUpDown throws when given a Value outside its Minimum and Maximum.
                    // Any such exception is swallowed by the catch below, skipping the remaining
                    // assignments.
                    this.m_numericUpDownItalicAngle.Value = Convert.ToDecimal(m_textStyle.ItalicAngle);
                }
            }
            catch
            {
            }

            this.m_initial = false;
        }

        /// <summary>
        /// Shows or hides the anchor rows and shifts the rows below them to match m_belongTheme3D.
        /// </summary>
        private void UpdateControlVisible()
        {
            try
            {
                // A shift of 54 pixels makes room for the two anchor rows. Entering 3D moves the
                // size label from y 59 to 113, and leaving moves it back.
                int offset = -54;
                if (m_belongTheme3D)
                {
                    offset = 54;
                }


                // True only when the anchor row's visibility disagrees with the mode. Repeated
                // calls therefore never shift the rows twice.
                bool isVisible = false;
                if (m_belongTheme3D && !m_labelHorizontal.Visible)
                {
                    isVisible = true;
                }
                else if (!m_belongTheme3D && m_labelHorizontal.Visible)
                {
                    isVisible = true;
                }

                if (isVisible)
                {
                    m_labelHorizontal.Visible = m_belongTheme3D;
                    m_labelVertical.Visible = m_belongTheme3D;
                    m_textBoxHorizontal.Visible = m_belongTheme3D;
                    m_textBoxVertical.Visible = m_belongTheme3D;
                    // The font name and alignment rows stay put, and everything from the size row
                    // down moves by the offset.
                    m_labelSize.Location = new System.Drawing.Point(m_labelSize.Location.X, m_labelSize.Location.Y + offset);
                    m_comboBoxSize.Location = new System.Drawing.Point(m_comboBoxSize.Location.X, m_comboBoxSize.Location.Y + offset);
                    m_labelHeight.Location = new System.Drawing.Point(m_labelHeight.Location.X, m_labelHeight.Location.Y + offset);
                    m_labelWidth.Location = new System.Drawing.Point(m_labelWidth.Location.X, m_labelWidth.Location.Y + offset);
                    m_numericUpDownHeight.Location = new System.Drawing.Point(m_numericUpDownHeight.Location.X, m_numericUpDownHeight.Location.Y + offset);
                    m_numericUpDownWidth.Location = new System.Drawing.Point(m_numericUpDownWidth.Location.X, m_numericUpDownWidth.Location.Y + offset);
                    label1.Location = new System.Drawing.Point(label1.Location.X, label1.Location.Y + offset);
                    label2.Location = new System.Drawing.Point(label2.Location.X, label2.Location.Y + offset);
                    m_labelRotation.Location = new System.Drawing.Point(m_labelRotation.Location.X, m_labelRotation.Location.Y + offset);
                    m_numericUpDownRotation.Location = new System.Drawing.Point(m_numericUpDownRotation.Location.X, m_numericUpDownRotation.Location.Y + offset);
                    m_labelItalicAngle.Location = new System.Drawing.Point(m_labelItalicAngle.Location.X, m_labelItalicAngle.Location.Y + offset);
                    m_numericUpDownItalicAngle.Location = new System.Drawing.Point(m_numericUpDownItalicAngle.Location.X, m_numericUpDownItalicAngle.Location.Y + offset);
                    m_labelForeColor.Location = new System.Drawing.Point(m_labelForeColor.Location.X, m_labelForeColor.Location.Y + offset);
                    m_colorButtonForeColor.Location = new System.Drawing.Point(m_colorButtonForeColor.Location.X, m_colorButtonForeColor.Location.Y + offset);
                    m_labelBackColor.Location = new System.Drawing.Point(m_labelBackColor.Location.X, m_labelBackColor.Location.Y + offset);
                    m_colorButtonBackColor.Location = new System.Drawing.Point(m_colorButtonBackColor.Location.X, m_colorButtonBackColor.Location.Y + offset);
                    m_groupBoxFontEffect.Location = new System.Drawing.Point(m_groupBoxFontEffect.Location.X, m_groupBoxFontEffect.Location.Y + offset);
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 对数值进行格式限定
        /// </summary>

        private static string DoubleToString(double doubleValue)
        {
            // Rounds to at most two decimals and drops trailing zeros, e.g. 12.3456 gives "12.35".
            // A value below one loses its leading zero, e.g. 0.5 gives ".5", so a "0" is put back
            // in front. The length check guards an empty result.
            string strValue = doubleValue.ToString("#.##");
            if (strValue.Length > 0 && strValue[0] == '.')
            {
                strValue = strValue.Insert(0, "0");
            }
            return strValue;
        }

        /// <summary>
        /// Re-derives sizes after a redraw caused by a zoom or pan. A redraw that follows an edit
        /// made here is skipped once, and the flag is cleared on every draw.
        /// </summary>
        private void map_Drawn(object sender, MapDrawnEventArgs e)
        {
            try
            {

                if (this.m_isApply == false)
                {
                    this.ChangeFontSizeWithMapObject();
                }
                this.m_isApply = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rule as map_Drawn for a layout, but exceptions are not caught here.
        /// </summary>
        private void mapLayout_Drawn(object sender, MapLayoutDrawnEventArgs e)
        {
            if (this.m_isApply == false)
            {
                this.ChangeFontSizeWithMapObject();
            }
            this.m_isApply = false;
        }

        /// <summary>
        /// Exceptions here are swallowed.
        /// </summary>
        private void OnMapObjectChanged()
        {
            try
            {
                this.ChangeFontSizeWithMapObject();
            }
            catch
            {
            }
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// Commits the height or width when its box loses focus. An emptied box is then handled:
        /// rotation gets the style's value back, while the others rerun the size combo logic.
        /// </summary>
        private void NumericUpDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_errorProvider.Clear();

                NumericUpDown numericUpDown = sender as NumericUpDown;

                if (numericUpDown == this.m_numericUpDownHeight)
                {
                    this.ChangeFontHeight(sender);
                }
                else if (numericUpDown == this.m_numericUpDownWidth)
                {
                    this.ChangeFontWidth(sender);
                }

                // A sender that is not a NumericUpDown makes numericUpDown null, and the catch
                // swallows the resulting exception.
                if (numericUpDown.Text.Length == 0)
                {
                    if (numericUpDown != this.m_numericUpDownRotation)
                    {
                        this.OnFontSizeChanged(null, null);
                    }
                    else
                    {
                        numericUpDown.Text = m_textStyle.Rotation.ToString();
                    }
                }

            }
            catch
            {

            }
        }
        // 颜色选择控件点击确定操作后,焦点依然不能还原到控件面板上
        private void m_colorButton_ColorDropDownClosed(object sender, EventArgs e)
        {
            // Returns focus to the hosting drop-down after the color popup closes.
            // Control_LostFocus would otherwise find the drop-down unfocused and close it.
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    dropDown.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the new back color only outside initialization and only when a style is set,
        /// then announces the change.
        /// </summary>
        void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initial == false && m_textStyle != null)
                {
                    this.TextStyle.BackColor = this.m_colorButtonBackColor.Color;
                    this.m_isApply = true;

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
            catch (System.Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the new text color only outside initialization and only when a style is set,
        /// then announces the change.
        /// </summary>
        void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initial == false && m_textStyle != null)
                {
                    this.TextStyle.ForeColor = this.m_colorButtonForeColor.Color;
                    this.m_isApply = true;

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
            catch (System.Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Live preview while a text color is still being chosen. It applies the same update as
        /// ColorChanged.
        /// </summary>
        private void m_colorButtonForeColor_ColorChangeContinuing(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initial == false && m_textStyle != null)
                {
                    this.TextStyle.ForeColor = this.m_colorButtonForeColor.Color;
                    this.m_isApply = true;

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
            catch (System.Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Live preview while a back color is still being chosen. It applies the same update as
        /// ColorChanged.
        /// </summary>
        private void m_colorButtonBackColor_ColorChangeContinuing(object sender, EventArgs e)
        {
            try
            {
                if (this.m_initial == false && m_textStyle != null)
                {
                    this.TextStyle.BackColor = this.m_colorButtonBackColor.Color;
                    this.m_isApply = true;

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
            catch (System.Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        #region 字体大小由地图观察范围决定

        /// <summary>
        /// Fixed-size text does not scale with the map, so only a non-fixed style is refreshed.
        /// m_initial is raised so the input assignments do not write back into the style.
        /// </summary>
        private void ChangeFontSizeWithMapObject()
        {
            try
            {
                if (this.m_textStyle != null && !m_textStyle.IsSizeFixed)
                {
                    this.m_initial = true;

                    double size = FontWrap.MapHeightToFontSize(m_textStyle.FontHeight, this.m_mapObject, m_textStyle.IsSizeFixed);
                    this.m_comboBoxSize.Text = DoubleToString(size);
                    // A box the user is typing in is left alone, so the map's redraw does not
                    // overwrite the typed value.
                    if (!this.m_numericUpDownHeight.Focused)
                    {
                        //高度框未获得焦点时，联动更新显示高度。
                        this.m_numericUpDownHeight.Value = Convert.ToDecimal(size / 0.283);
                    }
                    double width = FontWrap.MapWidthToFontWidth(m_textStyle.FontWidth, this.m_mapObject, m_textStyle.IsSizeFixed);
                    if (!this.m_numericUpDownWidth.Focused)
                    {
                        this.m_numericUpDownWidth.Value = Convert.ToDecimal(width) * 20;
                    }
                    this.m_initial = false;
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies height only for user-driven changes, meaning not during initialization and while
        /// the height box has focus.
        /// </summary>
        private void OnFontHeightChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_initial && this.m_textStyle != null && m_numericUpDownHeight.Focused)
                {
                    ChangeFontHeight(sender);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the height box value into a point size and a style height, e.g. 42.40 × 0.283 =
        /// 12.0, shown as "12". Without a map the style height is the box value / 10, e.g. 4.24.
        /// Parse or conversion errors put the exception message beside the height box.
        /// </summary>
        private void ChangeFontHeight(object sender)
        {
            try
            {
                // An empty box is ignored, so the style keeps its previous height.
                if (this.m_numericUpDownHeight.Text != "")
                {
                    double height = 0;
                    height = Convert.ToDouble(this.m_numericUpDownHeight.Text);
                    // Set before the conversion, so even a failed conversion suppresses the next
                    // Drawn refresh.
                    this.m_isApply = true;
                    //高度的单位转换1pt = 0.353mm
                    //或1mm=2.83pt
                    double size = height * 0.283;
                    this.m_comboBoxSize.Text = DoubleToString(size);
                    double fontHeight = height;
                    if (this.m_mapObject != null)
                    {
                        fontHeight = FontWrap.FontSizeToMapHeight(size, this.m_mapObject, m_textStyle.IsSizeFixed);
                        this.m_textStyle.FontHeight = fontHeight;
                    }
                    else
                    {
                        this.m_textStyle.FontHeight = fontHeight / 10;
                    }

                    this.m_errorProvider.Clear();

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }

            }
            catch (Exception e)
            {
                this.m_errorProvider.SetIconAlignment(this.m_numericUpDownHeight, ErrorIconAlignment.MiddleLeft);
                this.m_errorProvider.SetError(this.m_numericUpDownHeight, e.Message);
            }
        }

        /// <summary>
        /// Applies width only for user-driven changes, meaning not during initialization and while
        /// the width box has focus.
        /// </summary>
        private void OnFontWidthChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_initial && this.m_textStyle != null && m_numericUpDownWidth.Focused)
                {
                    this.ChangeFontWidth(sender);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts the width box value to map units through FontWrap. Unparsable text leaves width
        /// at 0, which is converted and applied. Any other failure, such as no style, is swallowed
        /// silently.
        /// </summary>
        private void ChangeFontWidth(object sender)
        {
            try
            {
                double width = 0;

                try
                {
                    width = Convert.ToDouble(this.m_numericUpDownWidth.Text);
                }
                catch
                {
                }

                double fontWidth = FontWrap.FontWidthToMapWidth(width, this.m_mapObject, m_textStyle.IsSizeFixed);
                // The converted width is divided by 20 in every case, undoing the factor applied
                // when the box was filled.
                this.m_textStyle.FontWidth = fontWidth / 20;
                this.m_isApply = true;

                if (textStyleChanged != null)
                {
                    textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Applies the size combo to the style and the height box. m_initial is raised while the
        /// height box is written, so its change handlers do not feed back.
        /// </summary>
        private void OnFontSizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_initial && this.m_textStyle != null)
                {
                    m_initial = true;

                    double size = 0;
                    try
                    {
                        // On empty, unparsable or non-positive input an error mark is set and
                        // nothing is applied or announced below.
                        if (String.IsNullOrWhiteSpace(m_comboBoxSize.Text))
                        {
                            this.m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(this.m_comboBoxSize, CoreResources.String_Message_InputFormatError);
                        }
                        else
                        {
                            size = Convert.ToDouble(m_comboBoxSize.Text);
                            if (size > 0)
                            {
                                this.m_errorProvider.Clear();
                            }
                            else
                            {
                                this.m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                                this.m_errorProvider.SetError(this.m_comboBoxSize, CoreResources.String_Error_CannotBeZeroOrNegative);
                            }
                        }

                    }
                    catch (Exception e1)
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_comboBoxSize, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_comboBoxSize, e1.Message);
                    }
                    // Also covers unparsable text, since size then stays 0. No style change or
                    // event follows.
                    if (size <= 0)
                    {
                        m_initial = false;
                        return;
                    }
                    this.m_isApply = true;
                    //高度的单位转换1pt = 0.353mm
                    //或1mm=2.83pt
                    double height = size / 0.283;
                    if (this.m_mapObject != null)
                    {
                        double fontHeight = FontWrap.FontSizeToMapHeight(size, this.m_mapObject, m_textStyle.IsSizeFixed);

                        // Both branches show the same height box value. Only the style height
                        // differs between them.
                        this.m_numericUpDownHeight.Value = Convert.ToDecimal(size / 0.283);
                        this.m_textStyle.FontHeight = fontHeight;
                    }
                    else
                    {
                        this.m_numericUpDownHeight.Value = Convert.ToDecimal(height);
                        this.m_textStyle.FontHeight = height / 10;
                    }

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }

                // Reset on every path, including the early return and the catch.
                m_initial = false;
            }
            catch
            {
                m_initial = false;
            }
        }

        #endregion

        /// <summary>
        /// Validates typed width or height text while the box has focus. Non-negative input clears
        /// errors and goes to the matching apply handler, which checks focus itself. A negative
        /// value shows an error message chosen by which box it came from.
        /// </summary>
        private void WidthAndHightTextChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown control = sender as NumericUpDown;
                if (!m_initial && control != null && control.Focused)
                {
                    try
                    {
                        if (String.IsNullOrWhiteSpace(control.Text))
                        {
                            this.m_errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(control, CoreResources.String_Message_InputFormatError);
                        }
                        else
                        {
                            decimal value = Convert.ToDecimal(control.Text);
                            if (value >= 0)
                            {
                                this.m_errorProvider.Clear();
                                if (sender == this.m_numericUpDownWidth)
                                {
                                    this.OnFontWidthChanged(null, null);
                                }
                                else if (sender == this.m_numericUpDownHeight)
                                {
                                    this.OnFontHeightChanged(null, null);
                                }
                            }
                            else
                            {
                                string strError = string.Empty;
                                if (sender == this.m_numericUpDownWidth)
                                {
                                    strError = CoreResources.String_Error_CannotBeNegative;
                                }
                                else
                                {
                                    strError = CoreResources.String_Error_CannotBeZeroOrNegative;
                                }
                                this.m_errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                                this.m_errorProvider.SetError(control, strError);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        this.m_errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(control, exp.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies typed rotation as soon as it parses in the current culture. Text that does not
        /// parse, such as a lone minus sign, is ignored until it does.
        /// </summary>
        private void RotationTextChanged(object sender, EventArgs e)
        {
            if (!m_initial && m_numericUpDownRotation != null && m_numericUpDownRotation.Focused)
            {
                double rotation = 0.0;
                if (double.TryParse(this.m_numericUpDownRotation.Text, out rotation))
                {
                    this.m_textStyle.Rotation = rotation;
                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
        }

        /// <summary>
        /// Applies typed italic angle as soon as it parses in the current culture. Text that does
        /// not parse is ignored.
        /// </summary>
        private void ItalicAngleTextChanged(object sender, EventArgs e)
        {
            if (!m_initial && m_numericUpDownItalicAngle != null && m_numericUpDownItalicAngle.Focused)
            {
                double italicAngle = 0.0;
                if (double.TryParse(this.m_numericUpDownItalicAngle.Text, out italicAngle))
                {
                    this.m_textStyle.ItalicAngle = italicAngle;
                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the sender. Each branch writes one style property and refreshes the inputs
        /// it gates. Afterwards m_isApply is set and TextStyleChanged is raised for every branch,
        /// including anchor and Ground changes that leave the style itself untouched.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;

                if (this.m_initial == false && m_textStyle != null)
                {
                    // Each comparison casts the sender and tests reference equality with the
                    // field. A failed cast yields null and falls through to the next branch.
                    if (control as ComboBoxFont == m_comboBoxName)
                    {
                        this.m_textStyle.FontName = m_comboBoxName.Text;
                    }
                    else if (control as ComboBox == m_comboBoxAlignment)
                    {
                        if (m_comboBoxAlignment.SelectedItem != null)
                        {
                            this.m_textStyle.Alignment = (TextAlignment)((m_comboBoxAlignment.SelectedItem as ComboBoxItem).Data);
                        }
                    }
                    else if (control as UITrackBarTextBox == this.m_textBoxHorizontal || control as UITrackBarTextBox == this.m_textBoxVertical)
                    {
                        // Percent to fraction, e.g. 25 and -50 give (0.25, -0.5).
                        this.m_anchorPoint = new Point2D(this.m_textBoxHorizontal.Value * 1.0 / 100, this.m_textBoxVertical.Value * 1.0 / 100);
                    }
                    else if (control as System.Windows.Forms.NumericUpDown == this.m_numericUpDownItalicAngle)
                    {
                        this.m_textStyle.ItalicAngle = Convert.ToDouble(this.m_numericUpDownItalicAngle.Value);
                    }
                    else if (control as System.Windows.Forms.NumericUpDown == this.m_numericUpDownRotation)
                    {
                        this.m_textStyle.Rotation = Convert.ToDouble(this.m_numericUpDownRotation.Value);
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxBold)
                    {
                        this.m_textStyle.Bold = this.m_checkBoxBold.Checked;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxFixedSize)
                    {
                        // Switching to fixed size takes the displayed values directly: height box
                        // / 10 and width box / 20, e.g. 42.40 gives 4.24 and 100 gives 5.
                        // Switching back converts the combo's size and the style's current width
                        // through FontWrap, with IsSizeFixed already false.
                        m_textStyle.IsSizeFixed = this.m_checkBoxFixedSize.Checked;

                        double height = 0;
                        double width = 0;

                        if (this.m_checkBoxFixedSize.Checked) //改为固定大小
                        {
                            //如何要设置准确的高度和宽度，应该以显示的数值为准。
                            this.m_initial = true;
                            height = Convert.ToDouble(this.m_numericUpDownHeight.Value);
                            height /= 10;
                            width = Convert.ToDouble(this.m_numericUpDownWidth.Value);
                            width /= 20;
                            this.m_initial = false;
                        }
                        else
                        {
                            this.m_initial = true;
                            height = FontWrap.FontSizeToMapHeight(m_comboBoxSize.Value, this.m_mapObject, m_textStyle.IsSizeFixed);
                            width = FontWrap.FontWidthToMapWidth(m_textStyle.FontWidth, this.m_mapObject, m_textStyle.IsSizeFixed);
                            this.m_initial = false;
                        }
                        m_textStyle.FontHeight = height;
                        m_textStyle.FontWidth = width;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxItalic)
                    {
                        // The italic angle input follows the new Italic flag, and BelongTheme
                        // still gates it.
                        m_textStyle.Italic = this.m_checkBoxItalic.Checked;

                        this.m_numericUpDownItalicAngle.Enabled = m_textStyle.Italic && m_belongTheme;
                        this.m_labelItalicAngle.Enabled = m_textStyle.Italic && m_belongTheme;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxOutline)
                    {
                        // Outline keeps the back color editable even when the background is
                        // transparent.
                        m_textStyle.Outline = this.m_checkBoxOutline.Checked;

                        this.m_colorButtonBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                        this.m_labelBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxShadow)
                    {
                        this.m_textStyle.Shadow = this.m_checkBoxShadow.Checked;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxStrikeout)
                    {
                        this.m_textStyle.Strikeout = this.m_checkBoxStrikeout.Checked;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxTransparent)
                    {
                        // The box means transparent, so BackOpaque is its inverse. Outline becomes
                        // editable only while the box is checked.
                        this.m_textStyle.BackOpaque = !this.m_checkBoxTransparent.Checked;

                        this.m_checkBoxOutline.Enabled = this.m_checkBoxTransparent.Checked;

                        this.m_colorButtonBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                        this.m_labelBackColor.Enabled = m_textStyle.BackOpaque || m_textStyle.Outline;
                    }
                    else if (control as System.Windows.Forms.CheckBox == this.m_checkBoxUnderline)
                    {
                        this.m_textStyle.Underline = this.m_checkBoxUnderline.Checked;
                    }
                    else if (control == this.m_checkBoxGround)
                    {
                        // Rotation is editable only while Ground is checked, and the choice is
                        // kept in m_isSelectedGround rather than the style.
                        m_numericUpDownRotation.Enabled = m_checkBoxGround.Checked;
                        m_labelRotation.Enabled = m_checkBoxGround.Checked;
                        m_isSelectedGround = m_checkBoxGround.Checked;
                    }

                    this.m_isApply = true;

                    if (textStyleChanged != null)
                    {
                        textStyleChanged(sender, new TextStyleChangedEventArgs(m_textStyle));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires on both selection and text changes. Programmatic text sets, without focus and
        /// without the restore flag, never reach OnFontSizeChanged. The flag is cleared after one
        /// use.
        /// </summary>
        private void m_comboBoxSize_TextChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxSize.Focused || m_changeByLostFocus)
            {
                this.OnFontSizeChanged(sender, e);
                m_changeByLostFocus = false;
            }
        }

        /// <summary>
        /// If the size combo still shows an error when it loses focus, the last valid size is
        /// rebuilt from the style and written back. Then the shared drop-down close check runs.
        /// </summary>
        private void m_comboBoxSize_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.m_errorProvider.GetError(this.m_comboBoxSize) != string.Empty) // has error,cancel changes
                {
                    this.m_errorProvider.Clear();
                    // Without a map the size comes from FontHeight × 2.83, e.g. 4.24 gives
                    // 11.9992. ToString is used instead of DoubleToString, so the restored text is
                    // not rounded.
                    double lastSize = m_textStyle.FontHeight * 2.83;
                    if (this.m_mapObject != null)
                    {
                        lastSize = FontWrap.MapHeightToFontSize(m_textStyle.FontHeight, this.m_mapObject, m_textStyle.IsSizeFixed);
                    }
                    // Lets the TextChanged raised by the next line reapply the restored size
                    // through OnFontSizeChanged.
                    this.m_changeByLostFocus = true;
                    this.m_comboBoxSize.Text = lastSize.ToString();
                }
                this.Control_LostFocus(sender, null);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Stops the hosting drop-down from closing while the back color popup is in use. AutoClose
        /// is not turned back on here.
        /// </summary>
        private void m_colorButtonBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    dropDown.AutoClose = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the hosting drop-down from closing while the text color popup is in use. AutoClose
        /// is not turned back on here.
        /// </summary>
        private void m_colorButtonForeColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    dropDown.AutoClose = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the hosting drop-down when an input loses focus and the drop-down itself does not
        /// hold focus. Outside a drop-down it does nothing.
        /// </summary>
        private void Control_LostFocus(object sender, EventArgs e)
        {
            ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
            if (dropDown != null && !dropDown.Focused)
            {
                dropDown.Close();
            }
        }
        #endregion
    }
}
