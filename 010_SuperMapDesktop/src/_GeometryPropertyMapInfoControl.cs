/*
 * Shows and edits a single map element (a GeoMap) on a layout: which map it displays, its scale,
 * its rotation angle, its bounds (read-only), grid visibility and border style. The
 * ElementGeometry setter takes over the GeoMap it is given. FillInfo then copies that GeoMap's
 * values into the controls while m_bInited is false, so the map combo box handler and the layout
 * refresh in UpdataMapBorderInfo stay idle during loading. Edits from the controls are written to
 * m_geoMap. When the current layout form is this control's FormLayout, they are also pushed into
 * the layout through Elements.SeekID, SetGeometry and Refresh. The Workspace setter keeps the map
 * list in step with the workspace's Maps Added and Removed events, and the Disposed handler
 * detaches those events and releases the held GeoMap.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Layout;
using System.Diagnostics;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
    public class _GeometryPropertyMapInfoControl : _GeometryPropertyBaseControl
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMap;
        private SuperMap.Desktop.UI.UILabel m_labelMap;
        private SuperMap.Desktop.UI.UIPanel m_panelLine;
        private SuperMap.Desktop.UI.UITabControl m_tabControlLine;
        private SuperMap.Desktop.UI.UITabPage m_tabPageInFrame;
        private SuperMap.Desktop.UI.UITabPage m_tabPageInLine;
        private SuperMap.Desktop.UI.UITabPage m_tabPageOutLine;
        private SuperMap.Desktop.UI.UITabPage m_tabPageOutFrame;
        private SuperMap.Desktop.UI.UITabControl m_tabControlFill;
        private SuperMap.Desktop.UI.UITabPage m_tabPageBorderFill;
        private SuperMap.Desktop.UI.UITabPage m_tabPageCornerFill;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonBorderComplex;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonBorderSingle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottom;
        private SuperMap.Desktop.UI.UILabel m_labelRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeft;
        private SuperMap.Desktop.UI.UILabel m_labelBottom;
        private SuperMap.Desktop.UI.UILabel m_labelLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTop;
        private SuperMap.Desktop.UI.UILabel m_labelTop;
        private SuperMap.Desktop.UI.UILabel m_labelMapScale;
        private SuperMap.Desktop.UI.UITextBox m_textBoxScaleHeader;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxScaleValue;
        private SuperMap.Desktop.UI.UILabel m_labelMapAngel;
        private SuperMap.Desktop.UI.ComboBoxNumeric m_comboBoxMapAngel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMapGridVisible;
        private SuperMap.Desktop.UI.UIButton m_buttonMapGirdSetting;
        /// <summary>
        /// One-pixel-high picture box drawn as a separator line above the border options;
        /// ChangeThemeStyle sets its colour from the theme.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxBorder;
        /// <summary>
        /// When false, the next ElementGeometry set disposes the geometry it is given and leaves
        /// m_geoMap unchanged. The setter then sets this back to true, so the skip applies to one
        /// set only.
        /// </summary>
        private bool m_refresh;
        /// <summary>
        /// The GeoMap being edited. This control owns it: it is disposed when ElementGeometry
        /// replaces it and when the control is disposed.
        /// </summary>
        private GeoMap m_geoMap;
        /// <summary>
        /// False while FillInfo or Maps_Removed is running, so that programmatic changes to the
        /// controls do not rename the map or refresh the layout.
        /// </summary>
        private bool m_bInited;
        /// <summary>
        /// Source of the map names listed in m_comboBoxMap; its Maps events are subscribed while it
        /// is held here.
        /// </summary>
        private Workspace m_workspace;
        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the GeoMap and the workspace event
            // handlers are released in the Disposed handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_comboBoxMap = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMap = new SuperMap.Desktop.UI.UILabel();
            this.m_panelLine = new SuperMap.Desktop.UI.UIPanel();
            this.m_tabControlLine = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageInFrame = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageInLine = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageOutLine = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageOutFrame = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabControlFill = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageBorderFill = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_tabPageCornerFill = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_radioButtonBorderComplex = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonBorderSingle = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxMapGridVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonMapGirdSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_labelMapScale = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxScaleHeader = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxScaleValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMapAngel = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMapAngel = new SuperMap.Desktop.UI.ComboBoxNumeric();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_uiCheckBoxBorder = new SuperMap.Desktop.UI.UICheckBox();
            this.m_tabControlLine.SuspendLayout();
            this.m_tabControlFill.SuspendLayout();
            this.m_groupBoxBounds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxMap
            // 
            this.m_comboBoxMap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMap.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMap.FormattingEnabled = true;
            this.m_comboBoxMap.Location = new System.Drawing.Point(77, 4);
            this.m_comboBoxMap.Name = "m_comboBoxMap";
            this.m_comboBoxMap.Size = new System.Drawing.Size(231, 20);
            this.m_comboBoxMap.TabIndex = 1;
            this.m_comboBoxMap.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMap_SelectedIndexChanged);
            // 
            // m_labelMap
            // 
            this.m_labelMap.AutoSize = true;
            this.m_labelMap.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMap.Location = new System.Drawing.Point(3, 7);
            this.m_labelMap.Name = "m_labelMap";
            this.m_labelMap.Size = new System.Drawing.Size(53, 12);
            this.m_labelMap.TabIndex = 0;
            this.m_labelMap.Text = "mapName:";
            // 
            // m_panelLine
            // 
            this.m_panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelLine.BackColor = System.Drawing.Color.Transparent;
            this.m_panelLine.Location = new System.Drawing.Point(6, 294);
            this.m_panelLine.Name = "m_panelLine";
            this.m_panelLine.Size = new System.Drawing.Size(303, 70);
            this.m_panelLine.TabIndex = 13;
            // 
            // m_tabControlLine
            // 
            this.m_tabControlLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlLine.Controls.Add(this.m_tabPageInFrame);
            this.m_tabControlLine.Controls.Add(this.m_tabPageInLine);
            this.m_tabControlLine.Controls.Add(this.m_tabPageOutLine);
            this.m_tabControlLine.Controls.Add(this.m_tabPageOutFrame);
            this.m_tabControlLine.HotTrack = true;
            this.m_tabControlLine.Location = new System.Drawing.Point(6, 301);
            this.m_tabControlLine.Name = "m_tabControlLine";
            this.m_tabControlLine.SelectedIndex = 0;
            this.m_tabControlLine.Size = new System.Drawing.Size(303, 101);
            this.m_tabControlLine.TabIndex = 12;
            // 
            // m_tabPageInFrame
            // 
            this.m_tabPageInFrame.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageInFrame.Name = "m_tabPageInFrame";
            this.m_tabPageInFrame.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageInFrame.Size = new System.Drawing.Size(295, 70);
            this.m_tabPageInFrame.TabIndex = 0;
            this.m_tabPageInFrame.Text = "InFrame";
            this.m_tabPageInFrame.UseVisualStyleBackColor = true;
            // 
            // m_tabPageInLine
            // 
            this.m_tabPageInLine.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageInLine.Name = "m_tabPageInLine";
            this.m_tabPageInLine.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageInLine.Size = new System.Drawing.Size(295, 70);
            this.m_tabPageInLine.TabIndex = 1;
            this.m_tabPageInLine.Text = "InLine";
            this.m_tabPageInLine.UseVisualStyleBackColor = true;
            // 
            // m_tabPageOutLine
            // 
            this.m_tabPageOutLine.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageOutLine.Name = "m_tabPageOutLine";
            this.m_tabPageOutLine.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageOutLine.Size = new System.Drawing.Size(295, 70);
            this.m_tabPageOutLine.TabIndex = 2;
            this.m_tabPageOutLine.Text = "OutLine";
            this.m_tabPageOutLine.UseVisualStyleBackColor = true;
            // 
            // m_tabPageOutFrame
            // 
            this.m_tabPageOutFrame.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageOutFrame.Name = "m_tabPageOutFrame";
            this.m_tabPageOutFrame.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageOutFrame.Size = new System.Drawing.Size(295, 70);
            this.m_tabPageOutFrame.TabIndex = 3;
            this.m_tabPageOutFrame.Text = "OutFrame";
            this.m_tabPageOutFrame.UseVisualStyleBackColor = true;
            // 
            // m_tabControlFill
            // 
            this.m_tabControlFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlFill.Controls.Add(this.m_tabPageBorderFill);
            this.m_tabControlFill.Controls.Add(this.m_tabPageCornerFill);
            this.m_tabControlFill.HotTrack = true;
            this.m_tabControlFill.Location = new System.Drawing.Point(7, 408);
            this.m_tabControlFill.Name = "m_tabControlFill";
            this.m_tabControlFill.SelectedIndex = 0;
            this.m_tabControlFill.Size = new System.Drawing.Size(302, 267);
            this.m_tabControlFill.TabIndex = 14;
            // 
            // m_tabPageBorderFill
            // 
            this.m_tabPageBorderFill.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageBorderFill.Name = "m_tabPageBorderFill";
            this.m_tabPageBorderFill.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBorderFill.Size = new System.Drawing.Size(294, 236);
            this.m_tabPageBorderFill.TabIndex = 0;
            this.m_tabPageBorderFill.Text = "BorderFill";
            this.m_tabPageBorderFill.UseVisualStyleBackColor = true;
            // 
            // m_tabPageCornerFill
            // 
            this.m_tabPageCornerFill.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageCornerFill.Name = "m_tabPageCornerFill";
            this.m_tabPageCornerFill.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageCornerFill.Size = new System.Drawing.Size(294, 236);
            this.m_tabPageCornerFill.TabIndex = 1;
            this.m_tabPageCornerFill.Text = "CornerFill";
            this.m_tabPageCornerFill.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonBorderComplex
            // 
            this.m_radioButtonBorderComplex.AutoSize = true;
            this.m_radioButtonBorderComplex.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonBorderComplex.Location = new System.Drawing.Point(119, 272);
            this.m_radioButtonBorderComplex.Name = "m_radioButtonBorderComplex";
            this.m_radioButtonBorderComplex.Size = new System.Drawing.Size(101, 16);
            this.m_radioButtonBorderComplex.TabIndex = 11;
            this.m_radioButtonBorderComplex.TabStop = true;
            this.m_radioButtonBorderComplex.Text = "ComplexBorder";
            this.m_radioButtonBorderComplex.UseVisualStyleBackColor = false;
            this.m_radioButtonBorderComplex.CheckedChanged += new System.EventHandler(this.m_radioButtonBorderComplex_CheckedChanged);
            // 
            // m_radioButtonBorderSingle
            // 
            this.m_radioButtonBorderSingle.AutoSize = true;
            this.m_radioButtonBorderSingle.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonBorderSingle.Location = new System.Drawing.Point(6, 272);
            this.m_radioButtonBorderSingle.Name = "m_radioButtonBorderSingle";
            this.m_radioButtonBorderSingle.Size = new System.Drawing.Size(119, 16);
            this.m_radioButtonBorderSingle.TabIndex = 10;
            this.m_radioButtonBorderSingle.TabStop = true;
            this.m_radioButtonBorderSingle.Text = "SingleLineBorder";
            this.m_radioButtonBorderSingle.UseVisualStyleBackColor = false;
            this.m_radioButtonBorderSingle.CheckedChanged += new System.EventHandler(this.m_radioButtonBorderSingle_CheckedChanged);
            // 
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxBounds.Controls.Add(this.m_labelRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelTop);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxBounds.Location = new System.Drawing.Point(5, 83);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(303, 121);
            this.m_groupBoxBounds.TabIndex = 7;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "bounds";
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.Location = new System.Drawing.Point(72, 68);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.ReadOnly = true;
            this.m_textBoxRight.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxRight.TabIndex = 5;
            this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0;
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottom.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.Location = new System.Drawing.Point(72, 94);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.ReadOnly = true;
            this.m_textBoxBottom.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxBottom.TabIndex = 7;
            this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0;
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(9, 71);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelRight.TabIndex = 4;
            this.m_labelRight.Text = "right:";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.Location = new System.Drawing.Point(72, 20);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.ReadOnly = true;
            this.m_textBoxLeft.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxLeft.TabIndex = 1;
            this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0;
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(9, 97);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottom.TabIndex = 6;
            this.m_labelBottom.Text = "bottom:";
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(9, 23);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeft.TabIndex = 0;
            this.m_labelLeft.Text = "left:";
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(9, 47);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelTop.TabIndex = 2;
            this.m_labelTop.Text = "top:";
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.Location = new System.Drawing.Point(72, 44);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.ReadOnly = true;
            this.m_textBoxTop.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxTop.TabIndex = 3;
            this.m_textBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0;
            // 
            // m_checkBoxMapGridVisible
            // 
            this.m_checkBoxMapGridVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMapGridVisible.Location = new System.Drawing.Point(6, 210);
            this.m_checkBoxMapGridVisible.Name = "m_checkBoxMapGridVisible";
            this.m_checkBoxMapGridVisible.Size = new System.Drawing.Size(118, 23);
            this.m_checkBoxMapGridVisible.TabIndex = 8;
            this.m_checkBoxMapGridVisible.Text = "GridVisible";
            this.m_checkBoxMapGridVisible.UseVisualStyleBackColor = false;
            this.m_checkBoxMapGridVisible.CheckedChanged += new System.EventHandler(this.m_checkBoxMapGridVisible_CheckedChanged);
            // 
            // m_buttonMapGirdSetting
            // 
            this.m_buttonMapGirdSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonMapGirdSetting.Location = new System.Drawing.Point(137, 210);
            this.m_buttonMapGirdSetting.Name = "m_buttonMapGirdSetting";
            this.m_buttonMapGirdSetting.Size = new System.Drawing.Size(166, 23);
            this.m_buttonMapGirdSetting.TabIndex = 28;
            this.m_buttonMapGirdSetting.Text = "Setting";
            this.m_buttonMapGirdSetting.UseVisualStyleBackColor = true;
            this.m_buttonMapGirdSetting.Click += new System.EventHandler(this.m_buttonMapGirdSetting_Click);
            // 
            // m_labelMapScale
            // 
            this.m_labelMapScale.AutoSize = true;
            this.m_labelMapScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapScale.Location = new System.Drawing.Point(3, 33);
            this.m_labelMapScale.Name = "m_labelMapScale";
            this.m_labelMapScale.Size = new System.Drawing.Size(59, 12);
            this.m_labelMapScale.TabIndex = 2;
            this.m_labelMapScale.Text = "MapScale:";
            // 
            // m_textBoxScaleHeader
            // 
            this.m_textBoxScaleHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxScaleHeader.Location = new System.Drawing.Point(77, 30);
            this.m_textBoxScaleHeader.Name = "m_textBoxScaleHeader";
            this.m_textBoxScaleHeader.ReadOnly = true;
            this.m_textBoxScaleHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_textBoxScaleHeader.Size = new System.Drawing.Size(23, 21);
            this.m_textBoxScaleHeader.TabIndex = 3;
            this.m_textBoxScaleHeader.Text = "1:";
            this.m_textBoxScaleHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_textBoxScaleValue
            // 
            this.m_textBoxScaleValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxScaleValue.DecimalDigits = 15;
            this.m_textBoxScaleValue.DefaultText = "10000000";
            this.m_textBoxScaleValue.Location = new System.Drawing.Point(99, 30);
            this.m_textBoxScaleValue.Name = "m_textBoxScaleValue";
            this.m_textBoxScaleValue.Size = new System.Drawing.Size(209, 21);
            this.m_textBoxScaleValue.TabIndex = 4;
            this.m_textBoxScaleValue.Text = "10000000";
            this.m_textBoxScaleValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxScaleValue.Value = 10000000;
            this.m_textBoxScaleValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxScaleValue_KeyDown);
            this.m_textBoxScaleValue.LostFocus += new System.EventHandler(this.m_textBoxScaleValue_LostFocus);
            // 
            // m_labelMapAngel
            // 
            this.m_labelMapAngel.AutoSize = true;
            this.m_labelMapAngel.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapAngel.Location = new System.Drawing.Point(3, 60);
            this.m_labelMapAngel.Name = "m_labelMapAngel";
            this.m_labelMapAngel.Size = new System.Drawing.Size(59, 12);
            this.m_labelMapAngel.TabIndex = 5;
            this.m_labelMapAngel.Text = "mapAngel:";
            // 
            // m_comboBoxMapAngel
            // 
            this.m_comboBoxMapAngel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMapAngel.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMapAngel.DecimalDigits = 22;
            this.m_comboBoxMapAngel.FormattingEnabled = true;
            this.m_comboBoxMapAngel.Location = new System.Drawing.Point(77, 57);
            this.m_comboBoxMapAngel.Name = "m_comboBoxMapAngel";
            this.m_comboBoxMapAngel.ShowErrorTip = false;
            this.m_comboBoxMapAngel.Size = new System.Drawing.Size(231, 20);
            this.m_comboBoxMapAngel.TabIndex = 6;
            this.m_comboBoxMapAngel.Value = 0;
            this.m_comboBoxMapAngel.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMapAngel_SelectedIndexChanged);
            this.m_comboBoxMapAngel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBoxMapAngel_KeyDown);
            this.m_comboBoxMapAngel.LostFocus += new System.EventHandler(this.m_comboBoxMapAngel_LostFocus);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(81, 251);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(225, 1);
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // m_uiCheckBoxBorder
            // 
            this.m_uiCheckBoxBorder.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBorder.Location = new System.Drawing.Point(6, 239);
            this.m_uiCheckBoxBorder.Name = "m_uiCheckBoxBorder";
            this.m_uiCheckBoxBorder.Size = new System.Drawing.Size(118, 23);
            this.m_uiCheckBoxBorder.TabIndex = 8;
            this.m_uiCheckBoxBorder.Text = "IsBorderVisible";
            this.m_uiCheckBoxBorder.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxBorder.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBorder_CheckedChanged);
            // 
            // _GeometryPropertyMapInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_buttonMapGirdSetting);
            this.Controls.Add(this.m_checkBoxMapGridVisible);
            this.Controls.Add(this.m_panelLine);
            this.Controls.Add(this.m_textBoxScaleHeader);
            this.Controls.Add(this.m_groupBoxBounds);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_tabControlLine);
            this.Controls.Add(this.m_tabControlFill);
            this.Controls.Add(this.m_radioButtonBorderComplex);
            this.Controls.Add(this.m_textBoxScaleValue);
            this.Controls.Add(this.m_radioButtonBorderSingle);
            this.Controls.Add(this.m_labelMapScale);
            this.Controls.Add(this.m_uiCheckBoxBorder);
            this.Controls.Add(this.m_comboBoxMapAngel);
            this.Controls.Add(this.m_labelMapAngel);
            this.Controls.Add(this.m_comboBoxMap);
            this.Controls.Add(this.m_labelMap);
            this.Name = "_GeometryPropertyMapInfoControl";
            this.Size = new System.Drawing.Size(315, 680);
            this.m_tabControlLine.ResumeLayout(false);
            this.m_tabControlFill.ResumeLayout(false);
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
        /// <summary>
        /// Setting a new workspace swaps the event subscriptions and rebuilds the map name list.
        /// Setting the same workspace, or null, changes nothing.
        /// </summary>
        public Workspace Workspace
        {
            get
            {
                return m_workspace;
            }
            set
            {
                try
                {
                    if (value != null)
                    {
                        if (m_workspace != value)
                        {
                            // Detach from the previous workspace first, so that its map additions
                            // and removals no longer edit this list.
                            if (m_workspace != null)
                            {
                                m_workspace.Maps.Added -= new MapAddedEventHandler(Maps_Added);
                                m_workspace.Maps.Removed -= new MapRemovedEventHandler(Maps_Removed);
                            }
                            m_workspace = value;

                            m_workspace.Maps.Added += new MapAddedEventHandler(Maps_Added);
                            m_workspace.Maps.Removed += new MapRemovedEventHandler(Maps_Removed);

                            // The list is rebuilt from scratch; enumerating Maps yields each map's
                            // name as a string.
                            m_comboBoxMap.Items.Clear();
                            if (m_workspace.Maps != null)
                            {
                                foreach (string mapName in m_workspace.Maps)
                                {
                                    m_comboBoxMap.Items.Add(mapName);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only written to the application output with their stack trace;
                    // whatever was updated before the exception stays as it is.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        /// <summary>
        /// 属性分组显示的Geometry.
        /// </summary>
        public override Geometry ElementGeometry
        {
            get
            {
                // Returns the held GeoMap itself, so callers see and change the same object this
                // control edits.
                return m_geoMap;
            }
            set
            {
                try
                {
                    // While m_refresh is false, the incoming geometry is disposed straight away,
                    // and the displayed GeoMap, already updated by the map switch, stays in place.
                    if (!m_refresh)
                    {
                        if (value != null)
                        {
                            value.Dispose();
                        }
                    }
                    else if (value != null)
                    {
                        // The previous GeoMap is disposed before the new one is adopted, because
                        // this control owns whichever one it holds.
                        if (m_geoMap != null)
                        {
                            m_geoMap.Dispose();
                            m_geoMap = null;
                        }

                        m_geoMap = value as GeoMap;
                        // FillInfo runs with m_bInited false, so the control values it sets do not
                        // echo back into the layout; once it finishes, user edits are live.
                        m_bInited = false;
                        FillInfo();
                        m_bInited = true;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                // Runs after success, after a skip and after a logged exception alike, so a single
                // cleared m_refresh never swallows more than one set.
                m_refresh = true;
            }
        }

        public _GeometryPropertyMapInfoControl()
        {
            // Order matters here. InitializeComponent creates the controls.
            // FillSingleBorderControl then puts the one editor into m_panelLine, which FillInfo
            // later reads as Controls[0]. ProcessUIString replaces the designer placeholder texts
            // with resource strings.
            InitializeComponent();
            FillSingleBorderControl();
            ProcessUIString();
            InitializeComboBoxMapAngel();

            // Disposal is handled through the Disposed event so that the workspace handlers and
            // the GeoMap are released alongside the designer's Dispose.
            this.Disposed += new System.EventHandler(_GeometryPropertyMapInfoControl_Disposed);
            m_refresh = true;

            // All border editors start hidden; UpdataMapBorderInfo shows either the single-line
            // panel or the two complex tab controls, depending on the border type.
            m_panelLine.Visible = false;
            m_tabControlLine.Visible = false;
            m_tabControlFill.Visible = false;

            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        /// <summary>
        /// Adds twelve preset angles, from 0 to 330 in steps of 30. The combo box still accepts
        /// typed values, which SetMapAngel parses.
        /// </summary>
        private void InitializeComboBoxMapAngel()
        {
            try
            {
                m_comboBoxMapAngel.Items.Add("0");
                m_comboBoxMapAngel.Items.Add("30");
                m_comboBoxMapAngel.Items.Add("60");
                m_comboBoxMapAngel.Items.Add("90");
                m_comboBoxMapAngel.Items.Add("120");
                m_comboBoxMapAngel.Items.Add("150");
                m_comboBoxMapAngel.Items.Add("180");
                m_comboBoxMapAngel.Items.Add("210");
                m_comboBoxMapAngel.Items.Add("240");
                m_comboBoxMapAngel.Items.Add("270");
                m_comboBoxMapAngel.Items.Add("300");
                m_comboBoxMapAngel.Items.Add("330");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 预定义的字符常量集
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                m_labelMap.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_LabelMap;
                m_labelMapScale.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_LabelMapScale;
                m_labelMapAngel.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_MapAngel;

                m_radioButtonBorderComplex.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_RadioBorderComplex;
                m_radioButtonBorderSingle.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_RadioBorderSingle;

                m_tabPageBorderFill.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageBorderFill;
                m_tabPageCornerFill.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageCornerFill;

                m_tabPageInFrame.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageInFrame;
                m_tabPageInLine.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageInLine;
                m_tabPageOutFrame.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageOutFrame;
                m_tabPageOutLine.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_TabPageOutLine;

                m_uiCheckBoxBorder.Text = Properties.LayoutViewResources.String_GeometryPropertyMapInfoControl_CheckBoxBorder;

                m_groupBoxBounds.Text = UI.Properties.ControlsResources.String_GeometryPropertySpacialInfoControl_GroupBoxBounds;
                m_labelBottom.Text = UI.Properties.ControlsResources.String_LabelBottom;
                m_labelLeft.Text = UI.Properties.ControlsResources.String_LabelLeft;
                m_labelRight.Text = UI.Properties.ControlsResources.String_LabelRight;
                m_labelTop.Text = UI.Properties.ControlsResources.String_LabelTop;
                m_checkBoxMapGridVisible.Text = Properties.LayoutViewResources.String_IsGridVisible;
                m_buttonMapGirdSetting.Text = Properties.Resources.String_Button_Setting;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图边框刷新.
        /// </summary>
        protected void UpdataMapBorderInfo(GeoMap geoMap)
        {
            try
            {
                // A NoneBorder is turned into a hidden single-line border. This changes geoMap
                // itself, so the radio buttons always have a type to reflect.
                if (geoMap.MapBorder.BorderType == GeoMapBorderType.NoneBorder)
                {
                    geoMap.IsBorderVisible = false;
                    geoMap.MapBorder.BorderType = GeoMapBorderType.SingleLineBorder;
                }
                if (geoMap.MapBorder.BorderType == GeoMapBorderType.SingleLineBorder)
                {
                    // Checking this raises m_radioButtonBorderSingle_CheckedChanged, which sets
                    // the same type and calls this method again. On that second pass, Checked is
                    // already true, so no further event fires and the re-entry stops after one
                    // level.
                    m_radioButtonBorderSingle.Checked = true;
                }
                else if (geoMap.MapBorder.BorderType == GeoMapBorderType.ComplexBorder)
                {
                    m_radioButtonBorderComplex.Checked = true;
                }
                // If the check state changes, m_uiCheckBoxBorder_CheckedChanged writes the same
                // value back to geoMap and re-enters this method once.
                m_uiCheckBoxBorder.Checked = geoMap.IsBorderVisible;
                m_radioButtonBorderSingle.Enabled = geoMap.IsBorderVisible;
                m_radioButtonBorderComplex.Enabled = geoMap.IsBorderVisible;

                // Every border editor is enabled only while the border is visible, so a hidden
                // border can still show its style but not edit it.
                m_panelLine.Enabled = geoMap.IsBorderVisible;
                m_tabControlLine.Enabled = geoMap.IsBorderVisible;
                m_tabControlFill.Enabled = geoMap.IsBorderVisible;

                // Single-line borders use the one panel; complex borders use the four line tabs
                // and the two fill tabs. Any other type leaves visibility as it was.
                if (geoMap.MapBorder.BorderType == GeoMapBorderType.SingleLineBorder)
                {
                    m_panelLine.Visible = true;
                    m_tabControlLine.Visible = false;
                    m_tabControlFill.Visible = false;
                }
                else if (geoMap.MapBorder.BorderType == GeoMapBorderType.ComplexBorder)
                {
                    m_panelLine.Visible = false;
                    m_tabControlLine.Visible = true;
                    m_tabControlFill.Visible = true;
                }

                // 刷新边框.
                if (m_bInited)
                {
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    if (formLayout != null && formLayout.Equals(this.FormLayout))
                    {
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(geoMap.ID);
                        formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(geoMap);
                        formLayout.MapLayoutControl.MapLayout.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Goes through the check box rather than through geoMap, so that its CheckedChanged
        /// handler updates both the GeoMap and the enabled and visible state of the border editors.
        /// </summary>
        public void SetMapBorderVisiable(bool bVisiable)
        {
            try
            {
                this.m_uiCheckBoxBorder.Checked = bVisiable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变主题时需要执行的操作.
        /// </summary>
        /// <param name="themeStyle">当前的主题格式.</param>
        protected override void OnChangeThemeStyle(UI.ThemeStyle themeStyle)
        {
            // The base handler runs first; a null theme leaves the separator colour as it was.
            base.OnChangeThemeStyle(themeStyle);
            if (themeStyle != null)
            {
                ChangeThemeStyle(themeStyle);
            }
        }

        #region event
        /// <summary>
        /// 地图移除.
        /// </summary>
        private void Maps_Removed(object sender, MapRemovedEventArgs e)
        {
            // m_bInited is cleared while the item is removed and the previous selection is
            // restored, so that m_comboBoxMap_SelectedIndexChanged does not write a map name into
            // the GeoMap.
            try
            {
                m_bInited = false;
                object selectedItem = m_comboBoxMap.SelectedItem;
                m_comboBoxMap.Items.Remove(e.MapName);
                m_comboBoxMap.SelectedItem = selectedItem;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Reset outside the try block, so a failed removal does not leave the control stuck as
            // uninitialised.
            m_bInited = true;
        }

        /// <summary>
        /// 地图添加.
        /// </summary>
        private void Maps_Added(object sender, MapAddedEventArgs e)
        {
            // New names are appended at the end, with no sorting and no duplicate check.
            m_comboBoxMap.Items.Add(e.MapName);
        }

        /// <summary>
        /// dispose 事件.
        /// </summary>
        private void _GeometryPropertyMapInfoControl_Disposed(object sender, EventArgs e)
        {
            // Detaching prevents the workspace from calling into this control after it is gone;
            // the owned GeoMap is released here as well.
            try
            {
                if (m_workspace != null)
                {
                    m_workspace.Maps.Added -= Maps_Added;
                    m_workspace.Maps.Removed -= Maps_Removed;
                }
                if (m_geoMap != null)
                {
                    m_geoMap.Dispose();
                    m_geoMap = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单行线边框.
        /// </summary>
        private void m_radioButtonBorderSingle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged also fires when the other radio button takes the check, so only
                // the newly checked button acts.
                if (m_radioButtonBorderSingle.Checked)
                {
                    m_geoMap.MapBorder.BorderType = GeoMapBorderType.SingleLineBorder;

                    UpdataMapBorderInfo(m_geoMap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 复杂边框.
        /// </summary>
        private void m_radioButtonBorderComplex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonBorderComplex.Checked)
                {
                    // The type is set before FillComplexBorderControls, because that method builds
                    // and binds the editors only when the type is ComplexBorder.
                    m_geoMap.MapBorder.BorderType = GeoMapBorderType.ComplexBorder;
                    FillComplexBorderControls();

                    UpdataMapBorderInfo(m_geoMap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示边框.
        /// </summary>
        private void m_uiCheckBoxBorder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility is written first, so that UpdataMapBorderInfo enables or disables the
                // editors and refreshes the layout from the new value.
                m_geoMap.IsBorderVisible = m_uiCheckBoxBorder.Checked;
                UpdataMapBorderInfo(m_geoMap);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图切换操作.
        /// </summary>
        private void m_comboBoxMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // FillInfo sets m_comboBoxMap.Text, which can change the selection; the guard
                // stops that from renaming the map during loading.
                if (m_bInited)
                {
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    if (formLayout != null && formLayout.Equals(this.FormLayout))
                    {
                        // Clearing m_refresh makes the next ElementGeometry set dispose its value,
                        // which keeps m_geoMap and the MapName just assigned to it.
                        m_refresh = false;
                        // The chosen item's text becomes the GeoMap's map name. FillInfo then
                        // reloads scale, angle, bounds, grid and border settings from the same
                        // GeoMap.
                        m_geoMap.MapName = m_comboBoxMap.GetItemText(m_comboBoxMap.Items[m_comboBoxMap.SelectedIndex]);
                        FillInfo();
                        formLayout.MapLayoutControl.OnElementSelectChanged(new ElementSelectChangedEventArgs(1));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输入地图比例尺
        /// </summary>
        private void m_textBoxScaleValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a bare Enter is handled; Shift+Enter gives KeyData of Keys.Enter |
                // Keys.Shift, which does not match.
                if (e.KeyData == Keys.Enter)
                {
                    SetMapScale();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 输入地图比例尺
        /// </summary>
        private void m_textBoxScaleValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box also applies the typed scale, so an edit counts even without
                // pressing Enter.
                SetMapScale();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图逆时针旋转角
        /// </summary>
        private void m_comboBoxMapAngel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three angle handlers delegate to SetMapAngel, which catches its own exceptions.
            SetMapAngel();
        }

        /// <summary>
        /// 地图逆时针旋转角
        /// </summary>
        private void m_comboBoxMapAngel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SetMapAngel();
            }
        }

        /// <summary>
        /// 地图逆时针旋转角
        /// </summary>
        private void m_comboBoxMapAngel_LostFocus(object sender, EventArgs e)
        {
            SetMapAngel();
        }

        private void m_checkBoxMapGridVisible_CheckedChanged(object sender, EventArgs e)
        {
            // There is no m_bInited check here, so when FillInfo sets the check box, this handler
            // also pushes the GeoMap to the layout.
            m_geoMap.IsGridVisible = m_checkBoxMapGridVisible.Checked;

            // Grid settings can be edited only while the grid is visible.
            m_buttonMapGirdSetting.Enabled = m_checkBoxMapGridVisible.Checked;
            FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
            if (formLayout != null && formLayout.Equals(this.FormLayout))
            {
                formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoMap.ID);
                formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoMap);
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
        }

        /// <summary>
        /// 地图网格设置.
        /// </summary>
        private void m_buttonMapGirdSetting_Click(object sender, EventArgs e)
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null && formLayout.Equals(this.FormLayout))
                {
                    // The function ID is reported to UserInfoManage before the dialog opens.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.layoutView_MapGridSetting);
                    // The modal dialog receives the layout and the GeoMap held here, not a copy.
                    _FormMapGridSetting formMapGridSetting = new _FormMapGridSetting(formLayout.MapLayoutControl.MapLayout, m_geoMap);
                    formMapGridSetting.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The separator takes the theme's border colour when the panel has an inner-area style,
        /// and falls back to the designer's black when the style is None.
        /// </summary>
        private void ChangeThemeStyle(UI.ThemeStyle themeStyle)
        {
            try
            {
                if (themeStyle != null)
                {
                    if (themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                    {
                        this.pictureBox1.BackColor = themeStyle.PanelStyle.ControlRenderer.BorderColor;
                    }
                    else
                    {
                        this.pictureBox1.BackColor = System.Drawing.Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called once, from the constructor, so m_panelLine always holds exactly one line editor,
        /// which FillInfo binds as Controls[0].
        /// </summary>
        private void FillSingleBorderControl()
        {
            try
            {
                _MapBorderLineStyle borderLineStyleControl = new _MapBorderLineStyle();
                borderLineStyleControl.Dock = DockStyle.Fill;
                this.m_panelLine.Controls.Add(borderLineStyleControl);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds the complex-border editors the first time they are needed, then rebinds all of
        /// them to the current GeoMap on every call. It does nothing unless the type is
        /// ComplexBorder.
        /// </summary>
        private void FillComplexBorderControls()
        {
            try
            {
                if (m_geoMap != null && m_geoMap.MapBorder.BorderType == GeoMapBorderType.ComplexBorder)
                {
                    // The four line editors are created together only once; later calls skip
                    // creation and only rebind.
                    if (!IsComplexBorderLineControlCreated())
                    {
                        _MapBorderLineStyle borderLineStyleControlInFrame = new _MapBorderLineStyle();
                        borderLineStyleControlInFrame.Dock = DockStyle.Fill;
                        this.m_tabPageInFrame.Controls.Add(borderLineStyleControlInFrame);

                        _MapBorderLineStyle borderLineStyleControlInLine = new _MapBorderLineStyle();
                        borderLineStyleControlInLine.Dock = DockStyle.Fill;
                        this.m_tabPageInLine.Controls.Add(borderLineStyleControlInLine);

                        _MapBorderLineStyle borderLineStyleControlOutLine = new _MapBorderLineStyle();
                        borderLineStyleControlOutLine.Dock = DockStyle.Fill;
                        this.m_tabPageOutLine.Controls.Add(borderLineStyleControlOutLine);

                        _MapBorderLineStyle borderLineStyleControlOutFrame = new _MapBorderLineStyle();
                        borderLineStyleControlOutFrame.Dock = DockStyle.Fill;
                        this.m_tabPageOutFrame.Controls.Add(borderLineStyleControlOutFrame);
                    }

                    // Each tab page holds exactly the one editor added above, so Controls[0] is
                    // that editor; the LineType tells it which part of the border to edit.
                    UpdateBorderLineControl(this.m_tabPageInFrame.Controls[0] as _MapBorderLineStyle, _MapBorderLineStyle.LineType.Type_InFrame);
                    UpdateBorderLineControl(this.m_tabPageInLine.Controls[0] as _MapBorderLineStyle, _MapBorderLineStyle.LineType.Type_InLine);
                    UpdateBorderLineControl(this.m_tabPageOutLine.Controls[0] as _MapBorderLineStyle, _MapBorderLineStyle.LineType.Type_OutLine);
                    UpdateBorderLineControl(this.m_tabPageOutFrame.Controls[0] as _MapBorderLineStyle, _MapBorderLineStyle.LineType.Type_OutFrame);

                    // The border and corner fill editors follow the same create-once,
                    // rebind-always pattern.
                    if (!IsComplexBorderFillControlCreated())
                    {
                        _MapBorderFillStyle borderFillStyleControlBorder = new _MapBorderFillStyle();
                        borderFillStyleControlBorder.Dock = DockStyle.Fill;
                        this.m_tabPageBorderFill.Controls.Add(borderFillStyleControlBorder);

                        _MapBorderFillStyle borderFillStyleControlCorner = new _MapBorderFillStyle();
                        borderFillStyleControlCorner.Dock = DockStyle.Fill;
                        this.m_tabPageCornerFill.Controls.Add(borderFillStyleControlCorner);
                    }

                    UpdateBorderFillControl(this.m_tabPageBorderFill.Controls[0] as _MapBorderFillStyle, _MapBorderFillStyle.FillType.Type_Border);
                    UpdateBorderFillControl(this.m_tabPageCornerFill.Controls[0] as _MapBorderFillStyle, _MapBorderFillStyle.FillType.Type_Corner);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only the first line tab page is checked, because all four pages are filled in the same
        /// step.
        /// </summary>
        private bool IsComplexBorderLineControlCreated()
        {
            if (m_tabControlLine.TabPages[0].Controls.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the first fill tab page is checked, because both fill pages are filled in the same
        /// step.
        /// </summary>
        private bool IsComplexBorderFillControlCreated()
        {
            if (m_tabControlFill.TabPages[0].Controls.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 填充所需的信息
        /// </summary>
        private void FillInfo()
        {
            try
            {
                // FillMapBorderLineInfo.
                m_comboBoxMap.Text = m_geoMap.MapName;
                // MapScale holds the fraction, while the box shows its denominator after the "1:"
                // prefix: a MapScale of 0.0001 is shown as 10000. A zero scale blanks the box,
                // since 1 / 0.0 would be infinity for a double.
                if (m_geoMap.MapScale != 0)
                {
                    m_textBoxScaleValue.Value = 1 / m_geoMap.MapScale;
                }
                else
                {
                    m_textBoxScaleValue.Text = string.Empty;
                }

                m_comboBoxMapAngel.Value = m_geoMap.MapAngle;

                // Bounds are shown for reference only; these boxes are read-only.
                m_textBoxBottom.Value = m_geoMap.Bounds.Bottom;
                m_textBoxTop.Value = m_geoMap.Bounds.Top;
                m_textBoxLeft.Value = m_geoMap.Bounds.Left;
                m_textBoxRight.Value = m_geoMap.Bounds.Right;

                this.m_checkBoxMapGridVisible.Checked = m_geoMap.IsGridVisible;
                m_buttonMapGirdSetting.Enabled = m_geoMap.IsGridVisible;

                // Runs before the single-border editor is bound, so a NoneBorder is already
                // normalised to a hidden single-line border.
                UpdataMapBorderInfo(m_geoMap);
                // The single-line editor is always rebound, even for a complex border, so it
                // already refers to the current GeoMap if the user switches type.
                UpdateBorderLineControl(this.m_panelLine.Controls[0] as _MapBorderLineStyle, _MapBorderLineStyle.LineType.Type_SingleBorder);

                if (m_geoMap.MapBorder.BorderType == GeoMapBorderType.ComplexBorder)
                {
                    // FillMapBorderLineInfo & FillMapBorderFillInfo.
                    FillComplexBorderControls();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each call hands the editor a fresh LineObj that names the GeoMap and which border line
        /// to edit.
        /// </summary>
        private void UpdateBorderLineControl(_MapBorderLineStyle control, _MapBorderLineStyle.LineType lineType)
        {
            try
            {
                _MapBorderLineStyle.LineObj lineObj = new _MapBorderLineStyle.LineObj();
                lineObj.GeoMap = m_geoMap;
                lineObj.LineType = lineType;
                control.LineObject = lineObj;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each call hands the editor a fresh FillObj that names the GeoMap and whether the border
        /// fill or the corner fill is edited.
        /// </summary>
        private void UpdateBorderFillControl(_MapBorderFillStyle control, _MapBorderFillStyle.FillType fillType)
        {
            try
            {
                _MapBorderFillStyle.FillObj fillObj = new _MapBorderFillStyle.FillObj();
                fillObj.GeoMap = m_geoMap;
                fillObj.FillType = fillType;
                control.FillObject = fillObj;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Converts the typed denominator back into a fraction and applies it. There is no try
        /// here; every caller wraps it in one.
        /// </summary>
        private void SetMapScale()
        {
            // A value within 1e-9 of zero counts as empty. The box is then refilled from the
            // GeoMap's current scale, and nothing is written.
            if (Math.Abs(m_textBoxScaleValue.Value) < 1e-9)
            {
                m_textBoxScaleValue.Value = 1 / this.m_geoMap.MapScale;
            }
            else
            {
                // For example, typing 25000 sets MapScale to 1 / 25000 = 0.00004.
                this.m_geoMap.MapScale = 1 / m_textBoxScaleValue.Value;

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null && formLayout.Equals(this.FormLayout))
                {
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoMap.ID);
                    formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoMap);
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
        }

        /// <summary>
        /// Applies the angle text to the GeoMap and refreshes the layout.
        /// </summary>
        private void SetMapAngel()
        {
            try
            {
                // Empty text resets the angle to 0.
                if (this.m_comboBoxMapAngel.Text.Length == 0)
                {
                    this.m_geoMap.MapAngle = 0;
                }
                else
                {
                    try
                    {
                        this.m_geoMap.MapAngle = Convert.ToDouble(this.m_comboBoxMapAngel.Text);
                    }
                    catch
                    {
                        this.m_comboBoxMapAngel.Text = this.m_geoMap.MapAngle.ToString();
                    }
                }

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null && formLayout.Equals(this.FormLayout))
                {
                    // As in the scale and grid handlers, SeekID positions the collection on this
                    // map's element before SetGeometry.
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoMap.ID);
                    formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoMap);
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
