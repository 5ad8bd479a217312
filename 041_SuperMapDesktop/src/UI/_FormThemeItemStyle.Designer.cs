using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _FormThemeItemStyle : UIForm
    {
        private System.ComponentModel.IContainer components = null;
        private OptionType m_optionType;
        private SuperMap.Data.Resources m_resources;
        private _SymbolType m_symbolType;
        private GeoStyle m_geoStyle;
        private Dictionary<StyleOptions, bool> m_selectionStyleOptions;

        private UIGroupBox m_groupBoxMarkStyle;
        private UICheckBox m_checkBoxMarkAngle;
        private UICheckBox m_checkBoxMarkSize;
        private UICheckBox m_checkBoxMarkColor;
        private UICheckBox m_checkBoxMarkType;
        private UIGroupBox m_groupBoxLineStyle;
        private UICheckBox m_checkBoxLineColor;
        private UICheckBox m_checkBoxLineWidth;
        private UICheckBox m_checkBoxLineType;
        private UIGroupBox m_groupBoxFillStyle;
        private UICheckBox m_checkBoxGradientAngle;
        private UICheckBox m_checkBoxGradientType;
        private UICheckBox m_checkBoxForColor;
        private UICheckBox m_checkBoxFillType;
        private UICheckBox m_checkBoxBackColor;
        private UICheckBox m_checkBoxTransparency;
        private UICheckBox m_checkBoxGradientOffY;
        private UICheckBox m_checkBoxGradientOffX;
        private UIButton m_buttonSetStyle;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;
        private UICheckBox m_checkBoxMarkerTransparency;

        public _FormThemeItemStyle(OptionType optionType = OptionType.SetSymbolStyle)
        {
            InitializeComponent();

            this.m_optionType = optionType;

            this.m_groupBoxMarkStyle.Text = CoreResources.String_SymbolStyle;
            this.m_checkBoxMarkAngle.Text = CoreResources.String_RotationAngle;
            this.m_checkBoxMarkerTransparency.Text = CoreResources.String_Transparency;
            this.m_checkBoxMarkSize.Text = CoreResources.String_MarkSize;
            this.m_checkBoxMarkColor.Text = CoreResources.String_MarkColor;
            this.m_checkBoxMarkType.Text = CoreResources.String_MarkType;
            this.m_groupBoxLineStyle.Text = CoreResources.String_LineStyle;
            this.m_checkBoxLineColor.Text = CoreResources.String_LineColor;
            this.m_checkBoxLineWidth.Text = CoreResources.String_LineWidth;
            this.m_checkBoxLineType.Text = CoreResources.String_LineType;
            this.m_groupBoxFillStyle.Text = CoreResources.String_FillStyle;
            this.m_checkBoxGradientOffY.Text = CoreResources.String_GradientOffYCheck;
            this.m_checkBoxGradientOffX.Text = CoreResources.String_GradientOffXCheck;
            this.m_checkBoxGradientAngle.Text = CoreResources.String_GradientAngle;
            this.m_checkBoxGradientType.Text = CoreResources.String_GradientType;
            this.m_checkBoxTransparency.Text = CoreResources.String_Transparency;
            this.m_checkBoxBackColor.Text = CoreResources.String_BackColor;
            this.m_checkBoxForColor.Text = CoreResources.String_ForColor;
            this.m_checkBoxFillType.Text = CoreResources.String_FillType;
            this.m_buttonSetStyle.Text = CoreResources.String_SetStyleButton;
            this.m_buttonOK.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Next;
            this.m_buttonCancle.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            if (optionType == OptionType.SetSelectionStyle)
            {
                this.Text = ControlsResources.String_ModifySelectionStyle;
            }
            else
            {
                this.Text = CoreResources.String_ModifyThemeItemStyle;
            }
        }

        public _FormThemeItemStyle(OptionType optionType, _SymbolType symbolType)
        {
            InitializeComponent();

            this.m_optionType = optionType;
            this.SymbolType = symbolType;

            this.m_groupBoxMarkStyle.Text = CoreResources.String_SymbolStyle;
            this.m_checkBoxMarkAngle.Text = CoreResources.String_RotationAngle;
            this.m_checkBoxMarkerTransparency.Text = CoreResources.String_Transparency;
            this.m_checkBoxMarkSize.Text = CoreResources.String_MarkSize;
            this.m_checkBoxMarkColor.Text = CoreResources.String_MarkColor;
            this.m_checkBoxMarkType.Text = CoreResources.String_MarkType;
            this.m_groupBoxLineStyle.Text = CoreResources.String_LineStyle;
            this.m_checkBoxLineColor.Text = CoreResources.String_LineColor;
            this.m_checkBoxLineWidth.Text = CoreResources.String_LineWidth;
            this.m_checkBoxLineType.Text = CoreResources.String_LineType;
            this.m_groupBoxFillStyle.Text = CoreResources.String_FillStyle;
            this.m_checkBoxGradientOffY.Text = CoreResources.String_GradientOffYCheck;
            this.m_checkBoxGradientOffX.Text = CoreResources.String_GradientOffXCheck;
            this.m_checkBoxGradientAngle.Text = CoreResources.String_GradientAngle;
            this.m_checkBoxGradientType.Text = CoreResources.String_GradientType;
            this.m_checkBoxTransparency.Text = CoreResources.String_Transparency;
            this.m_checkBoxBackColor.Text = CoreResources.String_BackColor;
            this.m_checkBoxForColor.Text = CoreResources.String_ForColor;
            this.m_checkBoxFillType.Text = CoreResources.String_FillType;
            this.m_buttonSetStyle.Text = CoreResources.String_SetStyleButton;
            this.m_buttonOK.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Next;
            this.m_buttonCancle.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            if (optionType == OptionType.SetSelectionStyle)
            {
                this.Text = ControlsResources.String_ModifySelectionStyle;
            }
            else
            {
                this.Text = CoreResources.String_ModifyThemeItemStyle;
            }
        }

        public OptionType OptionType
        {
            get
            {
                return m_optionType;
            }
            set
            {
                m_optionType = value;
            }
        }

        public SuperMap.Data.Resources Resouces
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        public _SymbolType SymbolType
        {
            get
            {
                return m_symbolType;
            }
            set
            {
                this.m_symbolType = value;
                EnableCheckBoxs();
                EnableSetStyleButton();
            }
        }

        public SuperMap.Data.GeoStyle DefaultStyle { private get; set; }

        public GeoStyle GetGeoStyle(GeoStyle geoStyle)
        {
            try
            {
                if (m_geoStyle != null && !StyleEqual(m_geoStyle, geoStyle))
                {
                    switch (m_symbolType)
                    {
                        case _SymbolType.Marker:
                            if (m_checkBoxMarkType.Checked)
                            {
                                geoStyle.MarkerSymbolID = m_geoStyle.MarkerSymbolID;
                            }
                            if (m_checkBoxMarkSize.Checked)
                            {
                                geoStyle.MarkerSize = m_geoStyle.MarkerSize;
                            }
                            if (m_checkBoxMarkColor.Checked)
                            {
                                geoStyle.LineColor = m_geoStyle.LineColor;
                            }
                            if (m_checkBoxMarkAngle.Checked)
                            {
                                geoStyle.MarkerAngle = m_geoStyle.MarkerAngle;
                            }
                            if (m_checkBoxMarkerTransparency.Checked)
                            {
                                geoStyle.FillOpaqueRate = m_geoStyle.FillOpaqueRate;
                            }
                            break;
                        case _SymbolType.Line:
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
                        case _SymbolType.Fill:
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
                            if (m_checkBoxFillType.Checked)
                            {
                                geoStyle.FillSymbolID = m_geoStyle.FillSymbolID;
                            }
                            if (m_checkBoxBackColor.Checked)
                            {
                                geoStyle.FillBackColor = m_geoStyle.FillBackColor;
                            }
                            if (m_checkBoxTransparency.Checked)
                            {
                                geoStyle.FillOpaqueRate = m_geoStyle.FillOpaqueRate;
                            }
                            if (m_checkBoxGradientOffX.Checked)
                            {
                                geoStyle.FillGradientOffsetRatioX = m_geoStyle.FillGradientOffsetRatioX;
                            }
                            if (m_checkBoxGradientOffY.Checked)
                            {
                                geoStyle.FillGradientOffsetRatioY = m_geoStyle.FillGradientOffsetRatioY;
                            }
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
                        default:
                            break;
                    }
                }
            }
            catch
            {
                //do nothing
            }

            return geoStyle;
        }

        public GeoStyle GetGeoStyle()
        {
            GeoStyle geoStyle = new GeoStyle();
            if (m_optionType == OptionType.SetSelectionStyle)
            {
                geoStyle = this.m_geoStyle;
            }
            else
            {
                geoStyle = this.m_geoStyle;
            }
            return geoStyle;
        }

        public Dictionary<StyleOptions, bool> GetOptionStyles()
        {
            Dictionary<SuperMap.Mapping.StyleOptions, bool> styleOptions = new Dictionary<SuperMap.Mapping.StyleOptions, bool>();
            try
            {
                if (m_optionType == OptionType.SetSelectionStyle)
                {
                    if (m_symbolType == _SymbolType.Marker)
                    {
                        if (m_checkBoxMarkType.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.MarkerSymbolID, true);
                        if (m_checkBoxMarkSize.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.MarkerSize, true);
                        if (m_checkBoxMarkAngle.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.MarkerAngle, true);
                        if (m_checkBoxMarkColor.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineColor, true);
                        if (m_checkBoxMarkerTransparency.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillOpaqueRate, true);
                    }
                    else if (m_symbolType == _SymbolType.Line)
                    {
                        if (m_checkBoxLineType.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineSymbolID, true);
                        if (m_checkBoxLineWidth.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineWidth, true);
                        if (m_checkBoxLineColor.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineColor, true);
                    }
                    else if (m_symbolType == _SymbolType.Fill)
                    {
                        if (m_checkBoxLineType.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineSymbolID, true);
                        if (m_checkBoxLineWidth.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineWidth, true);
                        if (m_checkBoxLineColor.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.LineColor, true);
                        if (m_checkBoxFillType.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillSymbolID, true);
                        if (m_checkBoxBackColor.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillBackColor, true);
                        if (m_checkBoxForColor.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillForeColor, true);
                        if (m_checkBoxTransparency.Checked)
                        {
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillBackOpaque, true);
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillOpaqueRate, true);
                        }
                        if (m_checkBoxGradientType.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillGradientMode, true);
                        if (m_checkBoxGradientAngle.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillGradientAngle, true);
                        if (m_checkBoxGradientOffX.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillGradientOffsetRatioX, true);
                        if (m_checkBoxGradientOffY.Checked)
                            styleOptions.Add(SuperMap.Mapping.StyleOptions.FillGradientOffsetRatioY, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }

            return styleOptions;
        }

        public Dictionary<StyleOptions, bool> SelectionStyleOptions
        {
            get
            {
                return this.m_selectionStyleOptions;
            }
            set
            {
                this.m_selectionStyleOptions = value;
                FillControl();
            }
        }

        /// <summary>
        /// 根据选中要素样式填充控件
        /// </summary>
        private void FillControl()
        {
            try
            {
                if (m_selectionStyleOptions != null && m_selectionStyleOptions.Count > 0)
                {
                    if (this.m_symbolType == _SymbolType.Marker)
                    {
                        m_checkBoxMarkType.Checked = m_selectionStyleOptions[StyleOptions.MarkerSymbolID];
                        m_checkBoxMarkSize.Checked = m_selectionStyleOptions[StyleOptions.MarkerSize];
                        m_checkBoxMarkAngle.Checked = m_selectionStyleOptions[StyleOptions.MarkerAngle];
                        m_checkBoxMarkColor.Checked = m_selectionStyleOptions[StyleOptions.LineColor];
                        m_checkBoxMarkerTransparency.Checked = m_selectionStyleOptions[StyleOptions.FillOpaqueRate];
                    }
                    else if (this.m_symbolType == _SymbolType.Line)
                    {
                        m_checkBoxLineType.Checked = m_selectionStyleOptions[StyleOptions.LineSymbolID];
                        m_checkBoxLineWidth.Checked = m_selectionStyleOptions[StyleOptions.LineWidth];
                        m_checkBoxLineColor.Checked = m_selectionStyleOptions[StyleOptions.LineColor];

                    }
                    else if (this.m_symbolType == _SymbolType.Fill)
                    {
                        m_checkBoxFillType.Checked = m_selectionStyleOptions[StyleOptions.FillSymbolID];
                        m_checkBoxBackColor.Checked = m_selectionStyleOptions[StyleOptions.FillBackColor];
                        m_checkBoxForColor.Checked = m_selectionStyleOptions[StyleOptions.FillForeColor];
                        m_checkBoxTransparency.Checked = m_selectionStyleOptions[StyleOptions.FillBackOpaque];
                        m_checkBoxGradientAngle.Checked = m_selectionStyleOptions[StyleOptions.FillGradientAngle];
                        m_checkBoxGradientOffX.Checked = m_selectionStyleOptions[StyleOptions.FillGradientOffsetRatioX];
                        m_checkBoxGradientOffY.Checked = m_selectionStyleOptions[StyleOptions.FillGradientOffsetRatioY];
                        m_checkBoxGradientType.Checked = m_selectionStyleOptions[StyleOptions.FillGradientMode];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 判断两种风格是否相等
        /// </summary>
        /// <param name="style1">SuperMap.Data.GeoStyle</param>
        /// <param name="style2">SuperMap.Data.GeoStyle</param>
        /// <returns>bool:是否相等</returns>
        private bool StyleEqual(GeoStyle style1, GeoStyle style2)
        {
            if (Toolkit.IsZero(style1.MarkerSymbolID - style2.MarkerSymbolID)
                && Toolkit.IsZero(style1.MarkerSize.Width - style2.MarkerSize.Width)
                && Toolkit.IsZero(style1.MarkerAngle - style2.MarkerAngle)
                && Toolkit.IsZero(style1.LineWidth - style2.LineWidth)
                && Toolkit.IsZero(style1.LineSymbolID - style2.LineSymbolID)
                && style1.LineColor == style2.LineColor
                && Toolkit.IsZero(style1.FillSymbolID - style2.FillSymbolID)
                && Toolkit.IsZero(style1.FillOpaqueRate - style2.FillOpaqueRate)
                && Toolkit.IsZero(style1.FillGradientOffsetRatioY - style2.FillGradientOffsetRatioY)
                && Toolkit.IsZero(style1.FillGradientOffsetRatioX - style2.FillGradientOffsetRatioX)
                && Toolkit.IsZero(style1.FillGradientMode - style2.FillGradientMode)
                && Toolkit.IsZero(style1.FillGradientAngle - style2.FillGradientAngle)
                && style1.FillForeColor == style2.FillForeColor
                && style1.FillBackOpaque == style2.FillBackOpaque
                && style1.FillBackColor == style2.FillBackColor)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据不同符号类型启用/禁用checkBox
        /// </summary>
        private void EnableCheckBoxs()
        {
            try
            {
                this.m_checkBoxMarkType.Enabled = this.m_symbolType == _SymbolType.Marker;
                this.m_checkBoxMarkSize.Enabled = this.m_symbolType == _SymbolType.Marker;
                this.m_checkBoxMarkColor.Enabled = this.m_symbolType == _SymbolType.Marker;
                this.m_checkBoxMarkAngle.Enabled = this.m_symbolType == _SymbolType.Marker;
                this.m_checkBoxMarkerTransparency.Enabled = this.m_symbolType == _SymbolType.Marker;

                this.m_checkBoxLineColor.Enabled = this.m_symbolType == _SymbolType.Line || this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxLineWidth.Enabled = this.m_symbolType == _SymbolType.Line || this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxLineType.Enabled = this.m_symbolType == _SymbolType.Line || this.m_symbolType == _SymbolType.Fill;

                this.m_checkBoxGradientAngle.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxGradientType.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxForColor.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxFillType.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxBackColor.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxTransparency.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxGradientOffX.Enabled = this.m_symbolType == _SymbolType.Fill;
                this.m_checkBoxGradientOffY.Enabled = this.m_symbolType == _SymbolType.Fill;
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 启用/禁用设置风格按钮
        /// </summary>
        private void EnableSetStyleButton()
        {
            try
            {
                Boolean enabled = true;
                if (!m_checkBoxMarkType.Checked
                    && !m_checkBoxMarkSize.Checked
                    && !m_checkBoxMarkColor.Checked
                    && !m_checkBoxMarkAngle.Checked
                    && !m_checkBoxMarkerTransparency.Checked
                    && !m_checkBoxLineColor.Checked
                    && !m_checkBoxLineWidth.Checked
                    && !m_checkBoxLineType.Checked
                    && !m_checkBoxGradientAngle.Checked
                    && !m_checkBoxGradientType.Checked
                    && !m_checkBoxForColor.Checked
                    && !m_checkBoxFillType.Checked
                    && !m_checkBoxBackColor.Checked
                    && !m_checkBoxTransparency.Checked
                    && !m_checkBoxGradientOffX.Checked
                    && !m_checkBoxGradientOffY.Checked)
                {
                    enabled = false;
                }

                this.m_buttonOK.Enabled = enabled;
            }
            catch
            {
                //do nothing
            }
        }

        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableSetStyleButton();
            }
            catch
            {
                //do nothing
            }
        }

        private void ShowStylePicker(_SymbolType symbolType, GeoStyle geoStyle)
        {
            SymbolDialog symbolPicker = null;

            try
            {
                symbolPicker = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(
                    this.m_resources != null ? this.m_resources : Application.ActiveApplication.Workspace.Resources,
                    CommonToolkit.ToSymbolType(symbolType), geoStyle, true);

                if (symbolType == _SymbolType.Line || symbolType == _SymbolType.Fill)
                {
                    symbolPicker.DisplaySymbolType = DisplaySymbolType.Text | DisplaySymbolType.Thumbnail | DisplaySymbolType.Picture;
                }

                symbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);

                Form form = Application.ActiveApplication.MainForm as Form;

                (Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (symbolPicker.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                if (symbolPicker != null)
                {
                    symbolPicker.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                this.m_geoStyle = new GeoStyle(e.GeoStyle);
            }
            catch
            {
                //do nothing
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_optionType == OptionType.SetThemeItemStyle)
                {
                    this.ShowStylePicker(this.m_symbolType, this.DefaultStyle);
                }
                else
                {
                    this.ShowStylePicker(this.m_symbolType, this.DefaultStyle);
                }
            }
            catch
            {
                //do nothing
            }
        }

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
            this.m_groupBoxMarkStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxMarkerTransparency = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkSize = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMarkType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxLineStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxLineColor = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLineWidth = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxLineType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxFillStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxGradientOffY = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientOffX = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGradientType = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTransparency = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxBackColor = new SuperMap.Desktop.UI.UICheckBox();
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
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkerTransparency);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkAngle);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkSize);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkColor);
            this.m_groupBoxMarkStyle.Controls.Add(this.m_checkBoxMarkType);
            this.m_groupBoxMarkStyle.Location = new System.Drawing.Point(12, 2);
            this.m_groupBoxMarkStyle.Name = "m_groupBoxMarkStyle";
            this.m_groupBoxMarkStyle.Size = new System.Drawing.Size(472, 63);
            this.m_groupBoxMarkStyle.TabIndex = 0;
            this.m_groupBoxMarkStyle.TabStop = false;
            this.m_groupBoxMarkStyle.Text = "MarkStyle";
            // 
            // m_checkBoxMarkerTransparency
            // 
            this.m_checkBoxMarkerTransparency.AutoSize = true;
            this.m_checkBoxMarkerTransparency.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkerTransparency.Location = new System.Drawing.Point(176, 42);
            this.m_checkBoxMarkerTransparency.Name = "m_checkBoxMarkerTransparency";
            this.m_checkBoxMarkerTransparency.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxMarkerTransparency.TabIndex = 4;
            this.m_checkBoxMarkerTransparency.Text = "Transparency";
            this.m_checkBoxMarkerTransparency.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkerTransparency.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkAngle
            // 
            this.m_checkBoxMarkAngle.AutoSize = true;
            this.m_checkBoxMarkAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkAngle.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxMarkAngle.Name = "m_checkBoxMarkAngle";
            this.m_checkBoxMarkAngle.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxMarkAngle.TabIndex = 3;
            this.m_checkBoxMarkAngle.Text = "MarkAngle";
            this.m_checkBoxMarkAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkAngle.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkSize
            // 
            this.m_checkBoxMarkSize.AutoSize = true;
            this.m_checkBoxMarkSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkSize.Location = new System.Drawing.Point(176, 20);
            this.m_checkBoxMarkSize.Name = "m_checkBoxMarkSize";
            this.m_checkBoxMarkSize.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxMarkSize.TabIndex = 1;
            this.m_checkBoxMarkSize.Text = "MarkSize";
            this.m_checkBoxMarkSize.UseVisualStyleBackColor = true;
            this.m_checkBoxMarkSize.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxMarkColor
            // 
            this.m_checkBoxMarkColor.AutoSize = true;
            this.m_checkBoxMarkColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarkColor.Location = new System.Drawing.Point(348, 20);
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
            this.m_groupBoxLineStyle.Size = new System.Drawing.Size(472, 41);
            this.m_groupBoxLineStyle.TabIndex = 1;
            this.m_groupBoxLineStyle.TabStop = false;
            this.m_groupBoxLineStyle.Text = "LineStyle";
            // 
            // m_checkBoxLineColor
            // 
            this.m_checkBoxLineColor.AutoSize = true;
            this.m_checkBoxLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineColor.Location = new System.Drawing.Point(348, 20);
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
            this.m_checkBoxLineWidth.Location = new System.Drawing.Point(176, 20);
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
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientOffY);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientOffX);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientAngle);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxGradientType);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxTransparency);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxBackColor);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxForColor);
            this.m_groupBoxFillStyle.Controls.Add(this.m_checkBoxFillType);
            this.m_groupBoxFillStyle.Location = new System.Drawing.Point(12, 118);
            this.m_groupBoxFillStyle.Name = "m_groupBoxFillStyle";
            this.m_groupBoxFillStyle.Size = new System.Drawing.Size(472, 85);
            this.m_groupBoxFillStyle.TabIndex = 2;
            this.m_groupBoxFillStyle.TabStop = false;
            this.m_groupBoxFillStyle.Text = "FillStyle";
            // 
            // m_checkBoxGradientOffY
            // 
            this.m_checkBoxGradientOffY.AutoSize = true;
            this.m_checkBoxGradientOffY.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientOffY.Location = new System.Drawing.Point(176, 64);
            this.m_checkBoxGradientOffY.Name = "m_checkBoxGradientOffY";
            this.m_checkBoxGradientOffY.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientOffY.TabIndex = 7;
            this.m_checkBoxGradientOffY.Text = "GradientOffY";
            this.m_checkBoxGradientOffY.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientOffY.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientOffX
            // 
            this.m_checkBoxGradientOffX.AutoSize = true;
            this.m_checkBoxGradientOffX.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientOffX.Location = new System.Drawing.Point(6, 64);
            this.m_checkBoxGradientOffX.Name = "m_checkBoxGradientOffX";
            this.m_checkBoxGradientOffX.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientOffX.TabIndex = 5;
            this.m_checkBoxGradientOffX.Text = "GradientOffX";
            this.m_checkBoxGradientOffX.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientOffX.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientAngle
            // 
            this.m_checkBoxGradientAngle.AutoSize = true;
            this.m_checkBoxGradientAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientAngle.Location = new System.Drawing.Point(348, 42);
            this.m_checkBoxGradientAngle.Name = "m_checkBoxGradientAngle";
            this.m_checkBoxGradientAngle.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxGradientAngle.TabIndex = 3;
            this.m_checkBoxGradientAngle.Text = "GradientAngle";
            this.m_checkBoxGradientAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientAngle.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxGradientType
            // 
            this.m_checkBoxGradientType.AutoSize = true;
            this.m_checkBoxGradientType.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGradientType.Location = new System.Drawing.Point(176, 42);
            this.m_checkBoxGradientType.Name = "m_checkBoxGradientType";
            this.m_checkBoxGradientType.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxGradientType.TabIndex = 1;
            this.m_checkBoxGradientType.Text = "GradientType";
            this.m_checkBoxGradientType.UseVisualStyleBackColor = true;
            this.m_checkBoxGradientType.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxTransparency
            // 
            this.m_checkBoxTransparency.AutoSize = true;
            this.m_checkBoxTransparency.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTransparency.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxTransparency.Name = "m_checkBoxTransparency";
            this.m_checkBoxTransparency.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxTransparency.TabIndex = 6;
            this.m_checkBoxTransparency.Text = "Transparency";
            this.m_checkBoxTransparency.UseVisualStyleBackColor = true;
            this.m_checkBoxTransparency.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxBackColor
            // 
            this.m_checkBoxBackColor.AutoSize = true;
            this.m_checkBoxBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBackColor.Location = new System.Drawing.Point(176, 20);
            this.m_checkBoxBackColor.Name = "m_checkBoxBackColor";
            this.m_checkBoxBackColor.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxBackColor.TabIndex = 4;
            this.m_checkBoxBackColor.Text = "BackColor";
            this.m_checkBoxBackColor.UseVisualStyleBackColor = true;
            this.m_checkBoxBackColor.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // m_checkBoxForColor
            // 
            this.m_checkBoxForColor.AutoSize = true;
            this.m_checkBoxForColor.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxForColor.Location = new System.Drawing.Point(348, 20);
            this.m_checkBoxForColor.Name = "m_checkBoxForColor";
            this.m_checkBoxForColor.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxForColor.TabIndex = 2;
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
            this.m_buttonSetStyle.Location = new System.Drawing.Point(12, 212);
            this.m_buttonSetStyle.Name = "m_buttonSetStyle";
            this.m_buttonSetStyle.Size = new System.Drawing.Size(93, 23);
            this.m_buttonSetStyle.TabIndex = 3;
            this.m_buttonSetStyle.Text = "SetStyle...";
            this.m_buttonSetStyle.UseVisualStyleBackColor = true;
            this.m_buttonSetStyle.Visible = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(326, 212);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "Next";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(407, 212);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 5;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            // 
            // _FormThemeItemStyle
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(494, 247);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonSetStyle);
            this.Controls.Add(this.m_groupBoxLineStyle);
            this.Controls.Add(this.m_groupBoxFillStyle);
            this.Controls.Add(this.m_groupBoxMarkStyle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormThemeItemStyle";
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
    }
}
