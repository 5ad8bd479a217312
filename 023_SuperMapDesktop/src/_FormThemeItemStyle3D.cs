/*
 * Runs a modal dialog where the user ticks which parts of a 3D style (marker, line or fill) to
 * change, picks a sample style, and then copies only the ticked parts onto a caller's GeoStyle3D.
 * The caller sets SymbolType, which enables the checkboxes for that kind of symbol and refreshes
 * the button state. Each checkbox change re-evaluates whether SetStyle and OK may be pressed.
 * SetStyle opens a picker whose change events store the latest sample in m_geoStyle. After OK, the
 * caller calls GetGeoStyle on each target style, and that method reads m_geoStyle together with
 * the current ticks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds seventeen property checkboxes in three group boxes, plus the picker and the settings
    /// that the caller sets before showing the dialog.
    /// </summary>
    internal class _FormThemeItemStyle3D : SuperMap.Desktop.UI.UIForm
    {

        /// <summary>
        /// Stays null because the designer code never creates a container, so Dispose only reaches
        /// the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarkStyle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarkIconScale;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarkSize;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarkColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarkType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineStyle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLineColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLineWidth;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLineType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFillStyle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxGradientAngle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxGradientType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxForColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFillType;

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTransparency;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxGradientOffY;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxGradientOffX;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarkerIcon;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBackColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRotate;
        private SuperMap.Desktop.UI.UIButton m_buttonSetStyle;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancle;
        /// <summary>
        /// Created once in the constructor and reused for every marker drop-down, so its style and
        /// event subscription outlive a single pick.
        /// </summary>
        private _ControlStyle3DPicker m_ControlStyle3DPicker;
        /// <summary>
        /// Defaults to true; it decides Transparency checkbox visibility in the constructor and is
        /// passed to the SymbolDialog as its opaque-control switch.
        /// </summary>
        private bool m_isOpaqueSettingEnabled = true;
        

        #region Dispose释放资源

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and the container
        /// exists, then always defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxMarkStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxMarkerIcon = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkIconScale = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkSize = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxRotate = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxLineStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxLineColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLineWidth = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLineType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxFillStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxBackColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientOffY = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientOffX = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTransparency = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxForColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFillType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonSetStyle = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxMarkStyle.SuspendLayout();
            this.m_groupBoxLineStyle.SuspendLayout();
            this.m_groupBoxFillStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxMarkStyle
            // 
            this.m_groupBoxMarkStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMarkStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkerIcon);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkIconScale);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkSize);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxRotate);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkColor);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkType);
            this.m_groupBoxMarkStyle.Location = new System.Drawing.Point(12, 2);
            this.m_groupBoxMarkStyle.Name = "m_groupBoxMarkStyle";
            this.m_groupBoxMarkStyle.Size = new System.Drawing.Size(364, 63);
            this.m_groupBoxMarkStyle.TabIndex = 0;
            this.m_groupBoxMarkStyle.TabStop = false;
            this.m_groupBoxMarkStyle.Text = "MarkStyle";
            // 
            // m_checkBoxMarkerIcon
            // 
            this.m_checkBoxMarkerIcon.AutoSize = true;
            this.m_checkBoxMarkerIcon.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkerIcon.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxMarkerIcon.Name = "m_checkBoxMarkerIcon";
            this.m_checkBoxMarkerIcon.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxMarkerIcon.TabIndex = 3;
            this.m_checkBoxMarkerIcon.Text = "MarkerIcon";
            this.m_checkBoxMarkerIcon.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkerIcon.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkIconScale
            // 
            this.m_checkBoxMarkIconScale.AutoSize = true;
            this.m_checkBoxMarkIconScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkIconScale.Location = new System.Drawing.Point(125, 42);
            this.m_checkBoxMarkIconScale.Name = "m_checkBoxMarkIconScale";
            this.m_checkBoxMarkIconScale.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxMarkIconScale.TabIndex = 4;
            this.m_checkBoxMarkIconScale.Text = "MarkIconScale";
            this.m_checkBoxMarkIconScale.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkIconScale.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkSize
            // 
            this.m_checkBoxMarkSize.AutoSize = true;
            this.m_checkBoxMarkSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkSize.Location = new System.Drawing.Point(125, 20);
            this.m_checkBoxMarkSize.Name = "m_checkBoxMarkSize";
            this.m_checkBoxMarkSize.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxMarkSize.TabIndex = 1;
            this.m_checkBoxMarkSize.Text = "MarkSize";
            this.m_checkBoxMarkSize.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkSize.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxRotate
            // 
            this.m_checkBoxRotate.AutoSize = true;
            this.m_checkBoxRotate.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRotate.Location = new System.Drawing.Point(245, 42);
            this.m_checkBoxRotate.Name = "m_checkBoxRotate";
            this.m_checkBoxRotate.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxRotate.TabIndex = 5;
            this.m_checkBoxRotate.Text = "Rotate";
            this.m_checkBoxRotate.UseVisualStyleBackColor = true;
            this.m_checkBoxRotate.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkColor
            // 
            this.m_checkBoxMarkColor.AutoSize = true;
            this.m_checkBoxMarkColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkColor.Location = new System.Drawing.Point(245, 20);
            this.m_checkBoxMarkColor.Name = "m_checkBoxMarkColor";
            this.m_checkBoxMarkColor.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxMarkColor.TabIndex = 2;
            this.m_checkBoxMarkColor.Text = "MarkColor";
            this.m_checkBoxMarkColor.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkColor.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkType
            // 
            this.m_checkBoxMarkType.AutoSize = true;
            this.m_checkBoxMarkType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkType.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxMarkType.Name = "m_checkBoxMarkType";
            this.m_checkBoxMarkType.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxMarkType.TabIndex = 0;
            this.m_checkBoxMarkType.Text = "MarkType";
            this.m_checkBoxMarkType.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkType.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_groupBoxLineStyle
            // 
            this.m_groupBoxLineStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyle.Controls.Add(this.m_checkBoxLineColor);
            this.m_groupBoxLineStyle.Controls.Add(this.m_checkBoxLineWidth);
            this.m_groupBoxLineStyle.Controls.Add(this.m_checkBoxLineType);
            this.m_groupBoxLineStyle.Location = new System.Drawing.Point(12, 71);
            this.m_groupBoxLineStyle.Name = "m_groupBoxLineStyle";
            this.m_groupBoxLineStyle.Size = new System.Drawing.Size(364, 41);
            this.m_groupBoxLineStyle.TabIndex = 1;
            this.m_groupBoxLineStyle.TabStop = false;
            this.m_groupBoxLineStyle.Text = "LineStyle";
            // 
            // m_checkBoxLineColor
            // 
            this.m_checkBoxLineColor.AutoSize = true;
            this.m_checkBoxLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineColor.Location = new System.Drawing.Point(245, 19);
            this.m_checkBoxLineColor.Name = "m_checkBoxLineColor";
            this.m_checkBoxLineColor.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxLineColor.TabIndex = 2;
            this.m_checkBoxLineColor.Text = "LineColor";
            this.m_checkBoxLineColor.UseVisualStyleBackColor = true;
            this.m_checkBoxLineColor.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxLineWidth
            // 
            this.m_checkBoxLineWidth.AutoSize = true;
            this.m_checkBoxLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineWidth.Location = new System.Drawing.Point(125, 19);
            this.m_checkBoxLineWidth.Name = "m_checkBoxLineWidth";
            this.m_checkBoxLineWidth.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxLineWidth.TabIndex = 1;
            this.m_checkBoxLineWidth.Text = "LineWidth";
            this.m_checkBoxLineWidth.UseVisualStyleBackColor = true;
            this.m_checkBoxLineWidth.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxLineType
            // 
            this.m_checkBoxLineType.AutoSize = true;
            this.m_checkBoxLineType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineType.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxLineType.Name = "m_checkBoxLineType";
            this.m_checkBoxLineType.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxLineType.TabIndex = 0;
            this.m_checkBoxLineType.Text = "LineType";
            this.m_checkBoxLineType.UseVisualStyleBackColor = true;
            this.m_checkBoxLineType.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_groupBoxFillStyle
            // 
            this.m_groupBoxFillStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFillStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxBackColor);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientOffY);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientOffX);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientAngle);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientType);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxTransparency);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxForColor);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxFillType);
            this.m_groupBoxFillStyle.Location = new System.Drawing.Point(12, 118);
            this.m_groupBoxFillStyle.Name = "m_groupBoxFillStyle";
            this.m_groupBoxFillStyle.Size = new System.Drawing.Size(364, 85);
            this.m_groupBoxFillStyle.TabIndex = 2;
            this.m_groupBoxFillStyle.TabStop = false;
            this.m_groupBoxFillStyle.Text = "FillStyle";
            // 
            // m_checkBoxBackColor
            // 
            this.m_checkBoxBackColor.AutoSize = true;
            this.m_checkBoxBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBackColor.Location = new System.Drawing.Point(245, 20);
            this.m_checkBoxBackColor.Name = "m_checkBoxBackColor";
            this.m_checkBoxBackColor.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxBackColor.TabIndex = 2;
            this.m_checkBoxBackColor.Text = "BackColor";
            this.m_checkBoxBackColor.UseVisualStyleBackColor = true;
            this.m_checkBoxBackColor.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientOffY
            // 
            this.m_checkBoxGradientOffY.AutoSize = true;
            this.m_checkBoxGradientOffY.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientOffY.Location = new System.Drawing.Point(245, 42);
            this.m_checkBoxGradientOffY.Name = "m_checkBoxGradientOffY";
            this.m_checkBoxGradientOffY.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientOffY.TabIndex = 5;
            this.m_checkBoxGradientOffY.Text = "GradientOffY";
            this.m_checkBoxGradientOffY.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientOffY.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientOffX
            // 
            this.m_checkBoxGradientOffX.AutoSize = true;
            this.m_checkBoxGradientOffX.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientOffX.Location = new System.Drawing.Point(125, 42);
            this.m_checkBoxGradientOffX.Name = "m_checkBoxGradientOffX";
            this.m_checkBoxGradientOffX.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientOffX.TabIndex = 4;
            this.m_checkBoxGradientOffX.Text = "GradientOffX";
            this.m_checkBoxGradientOffX.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientOffX.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientAngle
            // 
            this.m_checkBoxGradientAngle.AutoSize = true;
            this.m_checkBoxGradientAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientAngle.Location = new System.Drawing.Point(6, 64);
            this.m_checkBoxGradientAngle.Name = "m_checkBoxGradientAngle";
            this.m_checkBoxGradientAngle.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxGradientAngle.TabIndex = 6;
            this.m_checkBoxGradientAngle.Text = "GradientAngle";
            this.m_checkBoxGradientAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientAngle.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientType
            // 
            this.m_checkBoxGradientType.AutoSize = true;
            this.m_checkBoxGradientType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientType.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxGradientType.Name = "m_checkBoxGradientType";
            this.m_checkBoxGradientType.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientType.TabIndex = 3;
            this.m_checkBoxGradientType.Text = "GradientType";
            this.m_checkBoxGradientType.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientType.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxTransparency
            // 
            this.m_checkBoxTransparency.AutoSize = true;
            this.m_checkBoxTransparency.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransparency.Location = new System.Drawing.Point(125, 64);
            this.m_checkBoxTransparency.Name = "m_checkBoxTransparency";
            this.m_checkBoxTransparency.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxTransparency.TabIndex = 7;
            this.m_checkBoxTransparency.Text = "Transparency";
            this.m_checkBoxTransparency.UseVisualStyleBackColor = true;
            this.m_checkBoxTransparency.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxForColor
            // 
            this.m_checkBoxForColor.AutoSize = true;
            this.m_checkBoxForColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxForColor.Location = new System.Drawing.Point(125, 20);
            this.m_checkBoxForColor.Name = "m_checkBoxForColor";
            this.m_checkBoxForColor.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxForColor.TabIndex = 1;
            this.m_checkBoxForColor.Text = "ForColor";
            this.m_checkBoxForColor.UseVisualStyleBackColor = true;
            this.m_checkBoxForColor.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxFillType
            // 
            this.m_checkBoxFillType.AutoSize = true;
            this.m_checkBoxFillType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFillType.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxFillType.Name = "m_checkBoxFillType";
            this.m_checkBoxFillType.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxFillType.TabIndex = 0;
            this.m_checkBoxFillType.Text = "FillType";
            this.m_checkBoxFillType.UseVisualStyleBackColor = true;
            this.m_checkBoxFillType.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_buttonSetStyle
            // 
            this.m_buttonSetStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonSetStyle.Location = new System.Drawing.Point(12, 213);
            this.m_buttonSetStyle.Name = "m_buttonSetStyle";
            this.m_buttonSetStyle.Size = new System.Drawing.Size(93, 23);
            this.m_buttonSetStyle.TabIndex = 3;
            this.m_buttonSetStyle.Text = "SetStyle...";
            this.m_buttonSetStyle.UseVisualStyleBackColor = true;
            this.m_buttonSetStyle.Click += new System.EventHandler(this.m_buttonSetStyle_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(220, 213);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(301, 213);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 5;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            // 
            // _FormThemeItemStyle3D
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(386, 248);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonSetStyle);
            this.Controls.Add(this.m_groupBoxLineStyle);
            this.Controls.Add(this.m_groupBoxFillStyle);
            this.Controls.Add(this.m_groupBoxMarkStyle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormThemeItemStyle3D";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modify Theme Items Style";
            this.m_groupBoxMarkStyle.ResumeLayout(false);
            this.m_groupBoxMarkStyle.PerformLayout();
            this.m_groupBoxLineStyle.ResumeLayout(false);
            this.m_groupBoxLineStyle.PerformLayout();
            this.m_groupBoxFillStyle.ResumeLayout(false);
            this.m_groupBoxFillStyle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the controls, replaces the designer placeholder texts with localized resources,
        /// and leaves m_geoStyle null until a picker reports a style.
        /// </summary>
        public _FormThemeItemStyle3D()
        {
            InitializeComponent();
            // Visibility is fixed here from the field's initial value, because no property setter
            // can run before the constructor; later changes to IsOpaqueSettingEnabled only reach
            // the SymbolDialog.
            m_checkBoxTransparency.Visible = m_isOpaqueSettingEnabled;

            this.m_ControlStyle3DPicker = new _ControlStyle3DPicker();
            // Overwrites the English texts set in InitializeComponent, so any text change belongs
            // in the resource files rather than the designer code.
            this.m_groupBoxMarkStyle.Text = Desktop.Properties.CoreResources.String_SymbolStyle;
            this.m_checkBoxMarkIconScale.Text = Desktop.Properties.CoreResources.String_MarkerScale;
            this.m_checkBoxRotate.Text = Desktop.Properties.CoreResources.String_RotationAngle;
            this.m_checkBoxMarkerIcon.Text = Desktop.Properties.CoreResources.String_MarkerIcon;
            this.m_checkBoxMarkSize.Text = Desktop.Properties.CoreResources.String_MarkSize;
            this.m_checkBoxMarkColor.Text = Desktop.Properties.CoreResources.String_MarkColor;
            this.m_checkBoxMarkType.Text = Desktop.Properties.CoreResources.String_MarkType;
            this.m_groupBoxLineStyle.Text = Desktop.Properties.CoreResources.String_LineStyle;
            this.m_checkBoxLineColor.Text = Desktop.Properties.CoreResources.String_LineColor;
            this.m_checkBoxLineWidth.Text = Desktop.Properties.CoreResources.String_LineWidth;
            this.m_checkBoxLineType.Text = Desktop.Properties.CoreResources.String_LineType;
            this.m_groupBoxFillStyle.Text = Desktop.Properties.CoreResources.String_FillStyle;
            this.m_checkBoxGradientOffY.Text = Desktop.Properties.CoreResources.String_GradientOffYCheck;
            this.m_checkBoxGradientOffX.Text = Desktop.Properties.CoreResources.String_GradientOffXCheck;
            this.m_checkBoxGradientAngle.Text = Desktop.Properties.CoreResources.String_GradientAngle;
            this.m_checkBoxGradientType.Text = Desktop.Properties.CoreResources.String_GradientType;
            this.m_checkBoxTransparency.Text = Desktop.Properties.CoreResources.String_Transparency;
            this.m_checkBoxForColor.Text = Desktop.Properties.CoreResources.String_ForColor;
            this.m_checkBoxBackColor.Text = Desktop.Properties.CoreResources.String_BackColor;
            this.m_checkBoxFillType.Text = Desktop.Properties.CoreResources.String_FillType;
            this.m_buttonSetStyle.Text = Desktop.Properties.CoreResources.String_SetStyleButton;
            this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancle.Text = Desktop.Properties.Resources.String_Button_Cancel;
            this.Text = Desktop.Properties.CoreResources.String_ModifyThemeItemStyle;

            // Marks that no sample style has been picked yet, so GetGeoStyle copies nothing until
            // a picker event arrives.
            m_geoStyle = null;
        }

        /// <summary>
        /// Exposes the shared marker picker so callers can reach the same instance the drop-down
        /// hosts.
        /// </summary>
        public _ControlStyle3DPicker _ControlStyle3DPicker
        {
            get { return m_ControlStyle3DPicker; }
        }
        
        /// <summary>
        /// Read when the SymbolDialog opens, so setting it before SetStyle is pressed is enough to
        /// affect the dialog.
        /// </summary>
        public bool IsOpaqueSettingEnabled
        {
            get { return m_isOpaqueSettingEnabled; }
            set { m_isOpaqueSettingEnabled = value; }
        }

        private bool m_isLineFillColorEditing = false;

        /// <summary>
        /// When true, a ticked LineColor in the line case is also written into the target's
        /// FillForeColor, so both colours follow the picked line colour.
        /// </summary>
        public bool IsLineFillColorEditing
        {
            get { return m_isLineFillColorEditing; }
            set { m_isLineFillColorEditing = value; }
        }

        private SuperMap.Data.Resources m_resources = null;
        /// <summary>
        /// Symbol library handed to the SymbolDialog; when left null, the active workspace's
        /// resources are used instead.
        /// </summary>
        public SuperMap.Data.Resources Resouces
        {
            get { return m_resources; }
            set { m_resources = value; }
        }

        private _SymbolType m_symbolType;
        /// <summary>
        /// Setting this re-enables the checkbox groups first and then recomputes the buttons, so
        /// the dialog is ready for the chosen kind of symbol.
        /// </summary>
        public _SymbolType SymbolType
        {
            get { return m_symbolType; }
            set
            {
                m_symbolType = value;
                EnableCheckBoxs();
                EnableSetStyleButton();
            }
        }

        /// <summary>
        /// Latest sample style reported by either picker; GetGeoStyle reads from it and never
        /// writes to it.
        /// </summary>
        private GeoStyle3D m_geoStyle;

        /// <summary>
        /// Copies from the sample only the properties whose checkboxes are ticked, choosing the
        /// branch by the current symbol type, and leaves all other properties of geoStyle
        /// unchanged. Any exception, including one from a null geoStyle, is written to the
        /// application output and is not rethrown.
        /// </summary>
        public void GetGeoStyle(GeoStyle3D geoStyle)
        {
            try
            {
                // m_geoStyle starts as null and is replaced by whatever the picker reports, so
                // before any pick nothing is copied.
                if (m_geoStyle != null)
                {
                    switch (m_symbolType)
                    {
                        case _SymbolType.MarkerSymbol:
                            // Symbol ID and the 3D flag travel together, so the target becomes 3D
                            // exactly when the sample is.
                            if (m_checkBoxMarkType.Checked)
                            {
                                //Symbol ID
                                geoStyle.MarkerSymbolID = m_geoStyle.MarkerSymbolID;
                                geoStyle.IsMarker3D = m_geoStyle.IsMarker3D;
                                if (m_geoStyle.IsMarker3D)
                                {
                                    // Scale and rotation are copied here only when the sample is a
                                    // 3D marker; if the sample is 2D they are skipped even if
                                    // ticked.
                                    if (m_checkBoxMarkIconScale.Checked)
                                    {
                                        //3DIcon_scale
                                        geoStyle.Marker3DScaleX = m_geoStyle.Marker3DScaleX;
                                        geoStyle.Marker3DScaleY = m_geoStyle.Marker3DScaleY;
                                        geoStyle.Marker3DScaleZ = m_geoStyle.Marker3DScaleZ;
                                    }
                                    if (m_checkBoxRotate.Checked)
                                    {
                                        //RotateAngle
                                        geoStyle.Marker3DRotateX = m_geoStyle.Marker3DRotateX;
                                        geoStyle.Marker3DRotateY = m_geoStyle.Marker3DRotateY;
                                        geoStyle.Marker3DRotateZ = m_geoStyle.Marker3DRotateZ;
                                    }
                                }
                            }
                            //3DIcon_size
                            if (m_checkBoxMarkSize.Checked)
                            {
                                // Size and colour do not depend on MarkType, so they can be
                                // applied while the target keeps its own symbol.
                                geoStyle.MarkerSize = m_geoStyle.MarkerSize;
                            }
                            //3DIcon_color
                            if (m_checkBoxMarkColor.Checked)
                            {
                                geoStyle.MarkerColor = m_geoStyle.MarkerColor;
                            }
                            //Marker3DFile
                            if (m_checkBoxMarkerIcon.Checked && !m_checkBoxMarkType.Checked)
                            {
                                // Ticking MarkerIcon alone switches the item to a file-based 2D
                                // marker: a nonzero symbol ID is reset to 0 only when a marker
                                // file was picked, and IsMarker3D is cleared below. When
                                // MarkType is also ticked this block is skipped so the symbol ID
                                // copied above wins.
                                if (m_geoStyle.MarkerFile != "" && geoStyle.MarkerSymbolID != 0)
                                {
                                    // Example: target ID 12 and a sample with a marker file gives
                                    // ID 0; with an empty sample file the ID stays 12 while the
                                    // file is still copied.
                                    geoStyle.MarkerSymbolID = 0;
                                }
                                geoStyle.MarkerFile = m_geoStyle.MarkerFile;
                                // Setting the flag last overrides any IsMarker3D that a 3D sample
                                // might otherwise imply.
                                geoStyle.IsMarker3D = false;
                            }
                            //Scale
                            if (m_checkBoxMarkIconScale.Checked)
                            {
                                // Runs independently of the 3D block above, so ticking
                                // MarkIconScale with a 3D sample copies both the XYZ scales and
                                // MarkerScale.
                                geoStyle.MarkerScale = m_geoStyle.MarkerScale;
                            }
                            break;

                        // Only the three line checkboxes matter here; ticked fill or marker boxes,
                        // which are disabled for this type, are ignored.
                        case _SymbolType.LineSymbol:
                            if (m_checkBoxLineColor.Checked)
                            {
                                geoStyle.LineColor = m_geoStyle.LineColor;
                                // Lets a line item's fill colour follow its line colour when the
                                // caller enables IsLineFillColorEditing.
                                if (m_isLineFillColorEditing)
                                {
                                    geoStyle.FillForeColor = m_geoStyle.LineColor;
                                }
                            }

                            if (m_checkBoxLineWidth.Checked)
                            {
                                geoStyle.LineWidth = m_geoStyle.LineWidth;
                            }

                            if (m_checkBoxLineType.Checked)
                            {
                                geoStyle.LineSymbolID = m_geoStyle.LineSymbolID;
                            }
                            break;

                        // Fill properties are applied in this order on purpose, because the
                        // transparency step below reads the target's fore colour after ForColor
                        // may already have replaced it.
                        case _SymbolType.FillSymbol:
                            if (m_checkBoxGradientAngle.Checked)
                            {
                                geoStyle.FillGradientAngle = m_geoStyle.FillGradientAngle;
                            }
                            if (m_checkBoxGradientType.Checked)
                            {
                                geoStyle.FillGradientMode = m_geoStyle.FillGradientMode;
                            }
                            if (m_checkBoxForColor.Checked)
                            {
                                geoStyle.FillForeColor = m_geoStyle.FillForeColor;
                            }
                            if (m_checkBoxBackColor.Checked)
                            {
                                geoStyle.FillBackColor = m_geoStyle.FillBackColor;
                            }
                            if (m_checkBoxFillType.Checked)
                            {
                                geoStyle.FillSymbolID = m_geoStyle.FillSymbolID;
                            }
                            if (m_checkBoxTransparency.Checked)
                            {
                                // Keeps the target's RGB but takes the sample's alpha. For
                                // example, a target of (255,10,20,30) and a sample alpha of 128
                                // gives (128,10,20,30); if ForColor is also ticked, the result is
                                // simply the sample fore colour.
                                geoStyle.FillForeColor = Color.FromArgb(m_geoStyle.FillForeColor.A, geoStyle.FillForeColor);
                            }
                            if (m_checkBoxGradientOffX.Checked)
                            {
                                geoStyle.FillGradientOffsetRatioX = m_geoStyle.FillGradientOffsetRatioX;
                            }
                            if (m_checkBoxGradientOffY.Checked)
                            {
                                geoStyle.FillGradientOffsetRatioY = m_geoStyle.FillGradientOffsetRatioY;
                            }
                            // Fill symbols also carry an outline, which is why the line checkboxes
                            // are enabled for this type and are copied here as well.
                            if (m_checkBoxLineColor.Checked)
                            {
                                geoStyle.LineColor = m_geoStyle.LineColor;
                            }
                            if (m_checkBoxLineWidth.Checked)
                            {
                                geoStyle.LineWidth = m_geoStyle.LineWidth;
                            }
                            if (m_checkBoxLineType.Checked)
                            {
                                geoStyle.LineSymbolID = m_geoStyle.LineSymbolID;
                            }
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only enables or disables checkboxes and never unticks them, so ticks from another symbol
        /// type stay checked but grey.
        /// </summary>
        private void EnableCheckBoxs()
        {
            try
            {
                bool isMarkerSymbolType = (m_symbolType == _SymbolType.MarkerSymbol);
                bool isLineSymbolType = (m_symbolType == _SymbolType.LineSymbol);
                bool isFillSymbolType = (m_symbolType == _SymbolType.FillSymbol);

                // The six marker boxes are usable only for marker symbols, and GetGeoStyle reads
                // them only in its marker branch.
                this.m_checkBoxMarkType.Enabled = isMarkerSymbolType;
                this.m_checkBoxMarkSize.Enabled = isMarkerSymbolType;
                this.m_checkBoxMarkColor.Enabled = isMarkerSymbolType;
                this.m_checkBoxMarkIconScale.Enabled = isMarkerSymbolType;
                this.m_checkBoxRotate.Enabled = isMarkerSymbolType;
                this.m_checkBoxMarkerIcon.Enabled = isMarkerSymbolType;

                // Line boxes serve both line and fill symbols, matching the line copies in both
                // branches of GetGeoStyle.
                this.m_checkBoxLineColor.Enabled = isLineSymbolType || isFillSymbolType;
                this.m_checkBoxLineWidth.Enabled = isLineSymbolType || isFillSymbolType;
                this.m_checkBoxLineType.Enabled = isLineSymbolType || isFillSymbolType;

                // The eight fill boxes are usable only for fill symbols.
                this.m_checkBoxGradientAngle.Enabled = isFillSymbolType;
                this.m_checkBoxGradientType.Enabled = isFillSymbolType;
                this.m_checkBoxForColor.Enabled = isFillSymbolType;
                this.m_checkBoxBackColor.Enabled = isFillSymbolType;
                this.m_checkBoxFillType.Enabled = isFillSymbolType;
                this.m_checkBoxTransparency.Enabled = isFillSymbolType;
                this.m_checkBoxGradientOffX.Enabled = isFillSymbolType;
                this.m_checkBoxGradientOffY.Enabled = isFillSymbolType;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables SetStyle and OK together, so the user cannot pick a style or confirm with
        /// nothing selected.
        /// </summary>
        private void EnableSetStyleButton()
        {
            try
            {
                bool bResult = true;
                // The test covers all seventeen checkboxes, including disabled ones. A tick left
                // over from another symbol type therefore keeps both buttons enabled, even though
                // GetGeoStyle will ignore it.
                if (!(m_checkBoxMarkType.Checked || m_checkBoxMarkSize.Checked || m_checkBoxMarkColor.Checked || m_checkBoxMarkerIcon.Checked || m_checkBoxMarkIconScale.Checked || m_checkBoxRotate.Checked
                    || m_checkBoxLineColor.Checked || m_checkBoxLineWidth.Checked || m_checkBoxLineType.Checked
                    || m_checkBoxGradientAngle.Checked || m_checkBoxGradientType.Checked || m_checkBoxForColor.Checked || m_checkBoxBackColor.Checked || m_checkBoxFillType.Checked || m_checkBoxTransparency.Checked || m_checkBoxGradientOffX.Checked || m_checkBoxGradientOffY.Checked))
                {
                    bResult = false;
                }
                this.m_buttonSetStyle.Enabled = bResult;
                this.m_buttonOK.Enabled = bResult;

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Every checkbox's CheckedChanged is wired here in InitializeComponent, so the button
        /// state follows each tick immediately.
        /// </summary>
        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableSetStyleButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens the picker that matches the type set through SymbolType.
        /// </summary>
        private void m_buttonSetStyle_Click(object sender, EventArgs e)
        {
            try
            {
                ShowStylePicker(this.m_symbolType);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Markers use a non-blocking drop-down hosting the shared 3D picker, while line and fill
        /// use a modal SymbolDialog. In both cases the result comes back only through the change
        /// events into m_geoStyle.
        /// </summary>
        private void ShowStylePicker(_SymbolType symbolType)
        {
            try
            {
                if (symbolType == _SymbolType.MarkerSymbol)
                {
                    // The drop-down opens where the cursor is, converted into the SetStyle
                    // button's client coordinates because Show is anchored to that button.
                    Point dropDownPosition = System.Windows.Forms.Cursor.Position;
                    dropDownPosition = this.m_buttonSetStyle.PointToClient(dropDownPosition);

                    UI._CustomizeToolStripDropDown dropDown = new UI._CustomizeToolStripDropDown();

                    // Each opening starts the picker from a fresh style with a blue marker colour,
                    // not from the target or from an earlier pick.
                    m_ControlStyle3DPicker.GeoStyle3D = new SuperMap.Data.GeoStyle3D();
                    m_ControlStyle3DPicker.GeoStyle3D.MarkerColor = System.Drawing.Color.Blue;
                    m_ControlStyle3DPicker.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(m_ControlStyle3DPicker_GeoStyle3DChanged);

                    ToolStripControlHost styleThemeControlHost = new ToolStripControlHost(m_ControlStyle3DPicker);
                    styleThemeControlHost.Font = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.GetRibbonFont();
                    styleThemeControlHost.Size = new System.Drawing.Size();
                    styleThemeControlHost.Dock = System.Windows.Forms.DockStyle.Fill;

                    dropDown.Items.Clear();
                    dropDown.Items.Add(styleThemeControlHost);

                    // Show returns at once, so m_geoStyle updates later, whenever the picker
                    // raises its event while the drop-down is open.
                    dropDown.Show(m_buttonSetStyle, dropDownPosition);
                }
                else
                {
                    SymbolDialog symbolDialog = null;

                    try
                    {

                        // Starts the dialog from a fresh style with blue line and fill colours,
                        // using the caller's resources when set and the workspace resources
                        // otherwise.
                        symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(m_resources != null ? m_resources : Application.ActiveApplication.Workspace.Resources, UI.CommonToolkit.ToSymbolType(symbolType), new SuperMap.Data.GeoStyle3D() { LineColor = System.Drawing.Color.Blue, FillForeColor = System.Drawing.Color.Blue }, true);

                        // Passes the caller's opaque setting through so the dialog's fill opacity
                        // control matches this form's Transparency option.
                        symbolDialog.FillSettingOpaqueControlEnabled = m_isOpaqueSettingEnabled;
                        symbolDialog.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);

                        Form form = Application.ActiveApplication.MainForm as Form;

                        (Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Blocks until the dialog closes, and each style change it raises during
                        // that time overwrites m_geoStyle.
                        symbolDialog.ShowDialog(form);
                    }
                    finally
                    {
                        // Unsubscribing in finally stops a dialog that outlives this call from
                        // feeding later changes into this form; the cursor is also restored even
                        // if ShowDialog throws.
                        if (symbolDialog != null)
                        {
                            symbolDialog.GeoStyle3DChanged -= new GeoStyle3DChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);
                        }
                        (Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Stores the style from the marker drop-down; the last event before GetGeoStyle wins.
        /// </summary>
        private void m_ControlStyle3DPicker_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            m_geoStyle = e.GeoStyle3D;
        }

        /// <summary>
        /// Same role as the marker handler, but for the line and fill SymbolDialog, with any
        /// failure logged rather than thrown.
        /// </summary>
        private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            try
            {
                m_geoStyle = e.GeoStyle3D;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal form. Cancel closes through the DialogResult set
        /// on its button in InitializeComponent, so no handler is needed for it.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        // End Class
    }
}
