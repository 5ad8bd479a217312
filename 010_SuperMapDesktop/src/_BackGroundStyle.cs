/*
 * Edits a map layout's page background fill, held as a GeoStyle, and shows a small live preview of
 * it. A caller assigns GeoStyle, and the setter copies its colours, transparency, opacity,
 * gradient mode, angle and offsets into the input controls. On Load, labels get localized text,
 * then a separate MapLayoutControl is built in the preview panel, taking its paper orientation
 * from the current layout window. Each input's change handler writes its value into the shared
 * GeoStyle object, redraws the preview and raises GeoStyleChanged with that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class _BackGroundStyle : SuperMap.Desktop.UI.UIUserControl
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UILabel m_labelFillStyle;
        private SuperMap.Desktop.UI.UILabel m_labelPreview;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SuperMap.Desktop.UI.UILabel m_labelGradient;
        private System.Windows.Forms.PictureBox pictureBox2;
        private SuperMap.Desktop.UI.UILabel m_labelYOffsetUnit;
        private SuperMap.Desktop.UI.UILabel m_labelXOffsetUnit;
        private SuperMap.Desktop.UI._IntegerUpDownControl m_XOffsetControl;
        private SuperMap.Desktop.UI.UILabel m_labelGradientMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxGradientMode;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetAngle;
        private SuperMap.Desktop.UI.UILabel m_labelXOffset;
        private SuperMap.Desktop.UI.UILabel m_labelYOffset;
        private SuperMap.Desktop.UI.UILabel m_labelOpaqueRateUnit;
        private SuperMap.Desktop.UI._IntegerUpDownControl m_OpaqueRateControl;
        private SuperMap.Desktop.UI.ColorButton m_buttonBackColor;
        private SuperMap.Desktop.UI.UILabel m_labelOpaqueRate;
        private SuperMap.Desktop.UI.UILabel m_labelForeColor;
        private SuperMap.Desktop.UI.UILabel m_labelBackColor;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBackOpaque;
        private SuperMap.Desktop.UI.ColorButton m_buttonForeColor;
        private SuperMap.Desktop.UI._IntegerUpDownControl m_YOffsetControl;
        private SuperMap.Desktop.UI._IntegerUpDownControl m_OffsetAngleControl;
        private SuperMap.Desktop.UI.UIPanel m_panelPreview;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised after every edit made through the inputs, carrying m_geoStyle itself; not raised
        /// when the GeoStyle property setter runs.
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        /// <summary>
        /// Preview layout created in InitControls and hosted in m_panelPreview; it stays null until
        /// Load runs, so earlier preview refreshes fail inside UpdatePriviewImage's catch.
        /// </summary>
        private MapLayoutControl m_mapLayoutControlPreview;//预览图layoutcontrol控件

        #region 公有属性
        /// <summary>
        /// The style being edited; handlers change this object in place rather than building a new
        /// one, so anything holding the same reference sees each edit.
        /// </summary>
        private SuperMap.Data.GeoStyle m_geoStyle;
        /// <summary>
        /// 页面的背景样式
        /// </summary>
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // A null assignment is ignored: the previous style stays and the controls are left
                // unchanged.
                if (value != null)
                {
                    m_geoStyle = value;
                    // Safe before Load because the constructor's InitializeComponent has already
                    // created the controls.
                    UpdateControlValue();
                }
            }
        }

        /// <summary>
        /// Set true only at the end of InitControls, so any exception during setup leaves it false.
        /// </summary>
        private bool m_bUserControlInited;
        /// <summary>
        /// 判断控件是否初始化完成
        /// </summary>
        internal bool UserControlInited
        {
            get
            {
                return m_bUserControlInited;
            }
        }
        #endregion

        public _BackGroundStyle()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// Order matters: labels get their text first, then InitControls builds the preview and the
        /// gradient list, which reads m_geoStyle, so GeoStyle must be assigned before the control
        /// loads.
        /// </summary>
        private void _BackGroundStyle_Load(object sender, EventArgs e)
        {
            try
            {
                this.ProcessUIString();
                this.InitControls();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 处理文本显示
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                m_checkBoxBackOpaque.Text = LayoutViewResources.String_BackGroundStyle_CheckBoxBackOpaque;
                m_labelBackColor.Text = LayoutViewResources.String_BackGroundStyle_LabelBackColor;
                m_labelFillStyle.Text = LayoutViewResources.String_BackGroundStyle_LabelFillStyle;
                m_labelForeColor.Text = LayoutViewResources.String_BackGroundStyle_LabelForeColor;
                m_labelGradient.Text = LayoutViewResources.String_BackGroundStyle_LabelGradient;
                m_labelGradientMode.Text = LayoutViewResources.String_BackGroundStyle_LabelGradientMode;
                m_labelOffsetAngle.Text = LayoutViewResources.String_BackGroundStyle_LabelOffsetAngle;
                m_labelOpaqueRate.Text = LayoutViewResources.String_BackGroundStyle_LabelOpaqueRate;
                m_labelOpaqueRateUnit.Text = LayoutViewResources.String_BackGroundStyle_LabelOffsetUnit;
                m_labelPreview.Text = LayoutViewResources.String_Label_Preview;
                m_labelXOffset.Text = LayoutViewResources.String_BackGroundStyle_LabelXOffset;
                m_labelXOffsetUnit.Text = LayoutViewResources.String_BackGroundStyle_LabelOffsetUnit;
                m_labelYOffset.Text = LayoutViewResources.String_BackGroundStyle_LabelYOffset;
                m_labelYOffsetUnit.Text = LayoutViewResources.String_BackGroundStyle_LabelOffsetUnit;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化用户控件
        /// </summary>
        private void InitControls()
        {
            try
            {
                // Requires an open layout window; if CurrentFormLayout is null the exception is
                // logged and setup stops before the flag is set.
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;

                m_mapLayoutControlPreview = new MapLayoutControl();
                Workspace workspace = new Workspace();
                m_mapLayoutControlPreview.MapLayout.Workspace = Application.ActiveApplication.Workspace;
                m_panelPreview.Controls.Add(m_mapLayoutControlPreview);
                m_mapLayoutControlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
                m_mapLayoutControlPreview.MapLayout.Workspace = workspace;

                // Only paper orientation is copied from the real layout, so the preview page has
                // the same portrait or landscape shape.
                m_mapLayoutControlPreview.MapLayout.Paper.Orientation = mapLayout.Paper.Orientation;
                m_mapLayoutControlPreview.IsHorizontalScrollbarVisible = false;
                m_mapLayoutControlPreview.IsVerticalScrollbarVisible = false;
                m_mapLayoutControlPreview.MapLayout.RulerLines.IsVisible = false;
                m_mapLayoutControlPreview.MapLayout.RulerSetting.IsRulerVisible = false;

                // Grid spacing of 24 on both axes applies to the preview's paper grid only.
                m_mapLayoutControlPreview.MapLayout.Paper.Grid.HorizontalSpacing = 24;
                m_mapLayoutControlPreview.MapLayout.Paper.Grid.VerticalSpacing = 24;
                m_mapLayoutControlPreview.MapLayout.BackgroundStyle = m_geoStyle;
                // A 0.1 zoom ratio fits the whole page into the 120 by 120 preview panel;
                // UpdatePriviewImage sets it again on each redraw.
                m_mapLayoutControlPreview.MapLayout.ZoomRatio = 0.1;
                m_mapLayoutControlPreview.MapLayout.Refresh();

                //初始化填充渐变方式
                Array arrGradientType = Enum.GetValues(typeof(FillGradientMode));
                // Each enum value is unboxed as int, so the mode names are added in the order
                // Enum.GetValues returns them, which is ascending value order.
                foreach (int nGradientType in arrGradientType)
                {
                    m_comboBoxGradientMode.Items.Add(GetGradientTypeName(nGradientType));
                }
                //初始化界面数据
                string strName = GetGradientTypeName(Convert.ToInt32(m_geoStyle.FillGradientMode));
                // The combo index doubles as the enum's integer value: mode value 2 selects the
                // third item. This mapping holds while the mode values run 0, 1, 2 and so on
                // without gaps.
                m_comboBoxGradientMode.SelectedIndex = Convert.ToInt32(m_geoStyle.FillGradientMode);

                //初始化界面预览窗口
                UpdatePriviewImage();

                // Marks a complete setup; the internal UserControlInited property exposes this
                // flag.
                m_bUserControlInited = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件数据
        /// </summary>
        public void UpdateControlValue()
        {
            // Any exception here, including one from a null m_geoStyle, silently ends the update
            // and leaves the remaining controls showing their old values.
            try
            {
                m_buttonForeColor.Color = m_geoStyle.FillForeColor;
                m_buttonBackColor.Color = m_geoStyle.FillBackColor;

                // The check box means "background transparent", the inverse of FillBackOpaque, and
                // the back-colour button is enabled only for an opaque background.
                m_checkBoxBackOpaque.Checked = !m_geoStyle.FillBackOpaque;
                m_buttonBackColor.Enabled = m_geoStyle.FillBackOpaque;
                // The up-down shows transparency, not opacity: FillOpaqueRate 80 displays as 20.
                // The opacity handler applies the same inversion in reverse.
                m_OpaqueRateControl.Value = 100 - m_geoStyle.FillOpaqueRate;               

                // With no gradient, the angle and offset inputs are disabled, though their values
                // below are still loaded; both branches select the same combo index.
                if (m_geoStyle.FillGradientMode == FillGradientMode.None)
                {
                    m_XOffsetControl.Enabled = false;
                    m_YOffsetControl.Enabled = false;
                    m_OffsetAngleControl.Enabled = false;
                    
                    m_comboBoxGradientMode.SelectedIndex = Convert.ToInt32(m_geoStyle.FillGradientMode);
                }
                else
                {
                    m_XOffsetControl.Enabled = true;
                    m_YOffsetControl.Enabled = true;
                    m_OffsetAngleControl.Enabled = true;                    

                    m_comboBoxGradientMode.SelectedIndex = Convert.ToInt32(m_geoStyle.FillGradientMode);
                }

                // Convert.ToInt32 rounds the double angle to the nearest integer, with halves
                // going to the even neighbour, so 30.7 shows as 31 and 44.5 as 44.
                m_OffsetAngleControl.Value = Convert.ToInt32(m_geoStyle.FillGradientAngle);
                m_XOffsetControl.Value = m_geoStyle.FillGradientOffsetRatioX;
                m_YOffsetControl.Value = m_geoStyle.FillGradientOffsetRatioY;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据预设值获取渐变类型的名称
        /// </summary>
        /// <param name="nGradientType">预设值</param>
        /// <returns></returns>
        private string GetGradientTypeName(int nGradientType)
        {
            // Returns an empty string for any value that matches none of the five known modes.
            string strName = string.Empty;

            try
            {
                if (nGradientType == Convert.ToInt32(FillGradientMode.None))
                {
                    strName = CoreResources.String_FillGradientMode_None;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Linear))
                {
                    strName = CoreResources.String_FillGradientMode_Linear;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Radial))
                {
                    strName = CoreResources.String_FillGradientMode_Radial;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Conical))
                {
                    strName = CoreResources.String_FillGradientMode_Conical;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Square))
                {
                    strName = CoreResources.String_FillGradientMode_Square;
                }
            }
            catch
            {
            }

            return strName;
        }

        /// <summary>
        /// 根据名称获取渐变类型
        /// </summary>
        /// <param name="strName">渐变类型的名称</param>
        /// <returns></returns>
        private FillGradientMode GetGradientTypeByName(string strName)
        {
            // Matches by suffix, so a name only needs to end with a localized mode name; unmatched
            // text, or a null name whose exception is swallowed, yields None.
            FillGradientMode gradientType = FillGradientMode.None;

            try
            {
                if (strName.EndsWith(CoreResources.String_FillGradientMode_None))
                {
                    gradientType = FillGradientMode.None;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Linear))
                {
                    gradientType = FillGradientMode.Linear;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Radial))
                {
                    gradientType = FillGradientMode.Radial;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Conical))
                {
                    gradientType = FillGradientMode.Conical;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Square))
                {
                    gradientType = FillGradientMode.Square;
                }
            }
            catch
            {
            }

            return gradientType;
        }

        /// <summary>
        /// 填充色
        /// </summary>
        private void m_buttonForeColor_ColorChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Each handler follows the same sequence: update one field of the shared style,
                // redraw the preview, then notify listeners.
                m_geoStyle.FillForeColor = m_buttonForeColor.Color;
                UpdatePriviewImage();
               
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        private void m_buttonBackColor_ColorChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_geoStyle.FillBackColor = m_buttonBackColor.Color;
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景透明
        /// </summary>
        private void m_checkBoxBackOpaque_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_buttonBackColor.Enabled = !m_checkBoxBackOpaque.Checked;
                // Checked means transparent, so the background is opaque when the box is
                // unchecked, and only then can a back colour be chosen.
                m_geoStyle.FillBackOpaque = !m_checkBoxBackOpaque.Checked;
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }      
        }

        /// <summary>
        /// 显示效果
        /// </summary>
        private void m_OpaqueRateControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Converts the displayed transparency back to opacity: a value of 30 stores
                // FillOpaqueRate 70.
                m_geoStyle.FillOpaqueRate = 100 - m_OpaqueRateControl.Value;
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 渐变模式
        /// </summary>
        private void m_comboBoxGradientMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The index is cast straight to the enum, relying on the same index-equals-value
                // mapping set up in InitControls.
                m_geoStyle.FillGradientMode = (FillGradientMode)m_comboBoxGradientMode.SelectedIndex;
                // Re-running UpdateControlValue enables or disables the angle and offset inputs to
                // match the newly chosen mode.
                UpdateControlValue();
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// X偏移
        /// </summary>
        private void m_XOffsetControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Offset ratios come from up-downs limited to 0 to 100, shown with a percent sign.
                m_geoStyle.FillGradientOffsetRatioX = m_XOffsetControl.Value;
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Y偏移
        /// </summary>
        private void m_YOffsetControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_geoStyle.FillGradientOffsetRatioY = m_YOffsetControl.Value;
                UpdatePriviewImage();
             
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 偏移角度
        /// </summary>
        private void m_OffsetAngleControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The integer angle, limited to 0 to 360 by the up-down, is stored as a double.
                m_geoStyle.FillGradientAngle = Convert.ToDouble(m_OffsetAngleControl.Value);
                UpdatePriviewImage();
                
                if (GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新预览窗口
        /// </summary>
        private void UpdatePriviewImage()
        {
            // Before Load, or if the current layout window is gone, the exception is caught and
            // its stack trace is logged.
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = formLayout.MapLayoutControl.MapLayout;
                m_mapLayoutControlPreview.MapLayout.ZoomRatio = 0.1;
                // Reassigning the style on every call hands the preview the latest field values
                // before it redraws.
                m_mapLayoutControlPreview.MapLayout.BackgroundStyle = m_geoStyle;
                m_mapLayoutControlPreview.MapLayout.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the components container when disposing from code; hosted controls,
            // including the preview layout control, are released through base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds the fixed layout: the three 1-pixel-high picture boxes serve as separator lines,
        /// and the up-downs are limited to 0 to 100 for opacity and offsets and 0 to 360 for the
        /// angle. Every input's change event is wired to its handler here, and the Load event runs
        /// the localization and preview setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_labelFillStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPreview = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.m_labelGradient = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_labelYOffsetUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelXOffsetUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelGradientMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGradientMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelOffsetAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelXOffset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelYOffset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOpaqueRateUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOpaqueRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labelForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxBackOpaque = new SuperMap.Desktop.UI.UICheckBox();
            this.m_OffsetAngleControl = new SuperMap.Desktop.UI._IntegerUpDownControl();
            this.m_OpaqueRateControl = new SuperMap.Desktop.UI._IntegerUpDownControl();
            this.m_buttonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_buttonForeColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_YOffsetControl = new SuperMap.Desktop.UI._IntegerUpDownControl();
            this.m_XOffsetControl = new SuperMap.Desktop.UI._IntegerUpDownControl();
            this.m_panelPreview = new SuperMap.Desktop.UI.UIPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(68, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(354, 1);
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // m_labelFillStyle
            // 
            this.m_labelFillStyle.AutoSize = true;
            this.m_labelFillStyle.Location = new System.Drawing.Point(3, 10);
            this.m_labelFillStyle.Name = "m_labelFillStyle";
            this.m_labelFillStyle.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillStyle.TabIndex = 0;
            this.m_labelFillStyle.Text = "FillStyle";
            // 
            // m_labelPreview
            // 
            this.m_labelPreview.AutoSize = true;
            this.m_labelPreview.Location = new System.Drawing.Point(3, 214);
            this.m_labelPreview.Name = "m_labelPreview";
            this.m_labelPreview.Size = new System.Drawing.Size(47, 12);
            this.m_labelPreview.TabIndex = 20;
            this.m_labelPreview.Text = "Preview";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(56, 220);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(366, 1);
            this.pictureBox3.TabIndex = 49;
            this.pictureBox3.TabStop = false;
            // 
            // m_labelGradient
            // 
            this.m_labelGradient.AutoSize = true;
            this.m_labelGradient.Location = new System.Drawing.Point(3, 109);
            this.m_labelGradient.Name = "m_labelGradient";
            this.m_labelGradient.Size = new System.Drawing.Size(77, 12);
            this.m_labelGradient.TabIndex = 9;
            this.m_labelGradient.Text = "FillGradient";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(86, 115);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(336, 1);
            this.pictureBox2.TabIndex = 49;
            this.pictureBox2.TabStop = false;
            // 
            // m_labelYOffsetUnit
            // 
            this.m_labelYOffsetUnit.AutoSize = true;
            this.m_labelYOffsetUnit.Location = new System.Drawing.Point(403, 172);
            this.m_labelYOffsetUnit.Name = "m_labelYOffsetUnit";
            this.m_labelYOffsetUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelYOffsetUnit.TabIndex = 19;
            this.m_labelYOffsetUnit.Text = "%";
            // 
            // m_labelXOffsetUnit
            // 
            this.m_labelXOffsetUnit.AutoSize = true;
            this.m_labelXOffsetUnit.Location = new System.Drawing.Point(403, 142);
            this.m_labelXOffsetUnit.Name = "m_labelXOffsetUnit";
            this.m_labelXOffsetUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelXOffsetUnit.TabIndex = 16;
            this.m_labelXOffsetUnit.Text = "%";
            // 
            // m_labelGradientMode
            // 
            this.m_labelGradientMode.AutoSize = true;
            this.m_labelGradientMode.Location = new System.Drawing.Point(14, 144);
            this.m_labelGradientMode.Name = "m_labelGradientMode";
            this.m_labelGradientMode.Size = new System.Drawing.Size(35, 12);
            this.m_labelGradientMode.TabIndex = 10;
            this.m_labelGradientMode.Text = "Mode:";
            // 
            // m_comboBoxGradientMode
            // 
            this.m_comboBoxGradientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGradientMode.FormattingEnabled = true;
            this.m_comboBoxGradientMode.Location = new System.Drawing.Point(109, 138);
            this.m_comboBoxGradientMode.Name = "m_comboBoxGradientMode";
            this.m_comboBoxGradientMode.Size = new System.Drawing.Size(87, 20);
            this.m_comboBoxGradientMode.TabIndex = 11;
            this.m_comboBoxGradientMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGradientMode_SelectedIndexChanged);
            // 
            // m_labelOffsetAngle
            // 
            this.m_labelOffsetAngle.AutoSize = true;
            this.m_labelOffsetAngle.Location = new System.Drawing.Point(14, 174);
            this.m_labelOffsetAngle.Name = "m_labelOffsetAngle";
            this.m_labelOffsetAngle.Size = new System.Drawing.Size(41, 12);
            this.m_labelOffsetAngle.TabIndex = 12;
            this.m_labelOffsetAngle.Text = "Angle:";
            // 
            // m_labelXOffset
            // 
            this.m_labelXOffset.AutoSize = true;
            this.m_labelXOffset.Location = new System.Drawing.Point(235, 142);
            this.m_labelXOffset.Name = "m_labelXOffset";
            this.m_labelXOffset.Size = new System.Drawing.Size(83, 12);
            this.m_labelXOffset.TabIndex = 14;
            this.m_labelXOffset.Text = "OffsetRatioX:";
            // 
            // m_labelYOffset
            // 
            this.m_labelYOffset.AutoSize = true;
            this.m_labelYOffset.Location = new System.Drawing.Point(235, 172);
            this.m_labelYOffset.Name = "m_labelYOffset";
            this.m_labelYOffset.Size = new System.Drawing.Size(83, 12);
            this.m_labelYOffset.TabIndex = 17;
            this.m_labelYOffset.Text = "OffsetRatioY:";
            // 
            // m_labelOpaqueRateUnit
            // 
            this.m_labelOpaqueRateUnit.AutoSize = true;
            this.m_labelOpaqueRateUnit.Location = new System.Drawing.Point(403, 72);
            this.m_labelOpaqueRateUnit.Name = "m_labelOpaqueRateUnit";
            this.m_labelOpaqueRateUnit.Size = new System.Drawing.Size(11, 12);
            this.m_labelOpaqueRateUnit.TabIndex = 8;
            this.m_labelOpaqueRateUnit.Text = "%";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(237, 72);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 6;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // m_labelForeColor
            // 
            this.m_labelForeColor.AutoSize = true;
            this.m_labelForeColor.Location = new System.Drawing.Point(14, 43);
            this.m_labelForeColor.Name = "m_labelForeColor";
            this.m_labelForeColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelForeColor.TabIndex = 1;
            this.m_labelForeColor.Text = "FillForeColor:";
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.Location = new System.Drawing.Point(14, 72);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelBackColor.TabIndex = 3;
            this.m_labelBackColor.Text = "FillBackColor:";
            // 
            // m_checkBoxBackOpaque
            // 
            this.m_checkBoxBackOpaque.AutoSize = true;
            this.m_checkBoxBackOpaque.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkBoxBackOpaque.Location = new System.Drawing.Point(237, 42);
            this.m_checkBoxBackOpaque.Name = "m_checkBoxBackOpaque";
            this.m_checkBoxBackOpaque.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxBackOpaque.TabIndex = 5;
            this.m_checkBoxBackOpaque.Text = "BackTransparent";
            this.m_checkBoxBackOpaque.UseVisualStyleBackColor = true;
            this.m_checkBoxBackOpaque.CheckedChanged += new System.EventHandler(this.m_checkBoxBackOpaque_CheckedChanged);
            // 
            // m_OffsetAngleControl
            // 
            this.m_OffsetAngleControl.Increment = 0;
            this.m_OffsetAngleControl.Location = new System.Drawing.Point(109, 169);
            this.m_OffsetAngleControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OffsetAngleControl.Maximum = 360;
            this.m_OffsetAngleControl.Minimum = 0;
            this.m_OffsetAngleControl.Name = "m_OffsetAngleControl";
            this.m_OffsetAngleControl.Size = new System.Drawing.Size(87, 16);
            this.m_OffsetAngleControl.TabIndex = 13;
            this.m_OffsetAngleControl.Value = 0;
            this.m_OffsetAngleControl.ValueChanged += new System.EventHandler(this.m_OffsetAngleControl_ValueChanged);
            // 
            // m_OpaqueRateControl
            // 
            this.m_OpaqueRateControl.Increment = 0;
            this.m_OpaqueRateControl.Location = new System.Drawing.Point(321, 72);
            this.m_OpaqueRateControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_OpaqueRateControl.Maximum = 100;
            this.m_OpaqueRateControl.Minimum = 0;
            this.m_OpaqueRateControl.Name = "m_OpaqueRateControl";
            this.m_OpaqueRateControl.Size = new System.Drawing.Size(79, 15);
            this.m_OpaqueRateControl.TabIndex = 7;
            this.m_OpaqueRateControl.Value = 0;
            this.m_OpaqueRateControl.ValueChanged += new System.EventHandler(this.m_OpaqueRateControl_ValueChanged);
            // 
            // m_buttonBackColor
            // 
            this.m_buttonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonBackColor.Location = new System.Drawing.Point(109, 68);
            this.m_buttonBackColor.Name = "m_buttonBackColor";
            this.m_buttonBackColor.Size = new System.Drawing.Size(87, 20);
            this.m_buttonBackColor.TabIndex = 4;
            this.m_buttonBackColor.UseVisualStyleBackColor = true;
            this.m_buttonBackColor.ColorChanged += new System.EventHandler(this.m_buttonBackColor_ColorChanged);
            // 
            // m_buttonForeColor
            // 
            this.m_buttonForeColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonForeColor.Location = new System.Drawing.Point(109, 39);
            this.m_buttonForeColor.Name = "m_buttonForeColor";
            this.m_buttonForeColor.Size = new System.Drawing.Size(87, 20);
            this.m_buttonForeColor.TabIndex = 2;
            this.m_buttonForeColor.UseVisualStyleBackColor = true;
            this.m_buttonForeColor.ColorChanged += new System.EventHandler(this.m_buttonForeColor_ColorChanged);
            // 
            // m_YOffsetControl
            // 
            this.m_YOffsetControl.Increment = 0;
            this.m_YOffsetControl.Location = new System.Drawing.Point(321, 169);
            this.m_YOffsetControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_YOffsetControl.Maximum = 100;
            this.m_YOffsetControl.Minimum = 0;
            this.m_YOffsetControl.Name = "m_YOffsetControl";
            this.m_YOffsetControl.Size = new System.Drawing.Size(79, 18);
            this.m_YOffsetControl.TabIndex = 18;
            this.m_YOffsetControl.Value = 0;
            this.m_YOffsetControl.ValueChanged += new System.EventHandler(this.m_YOffsetControl_ValueChanged);
            // 
            // m_XOffsetControl
            // 
            this.m_XOffsetControl.Increment = 0;
            this.m_XOffsetControl.Location = new System.Drawing.Point(321, 138);
            this.m_XOffsetControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_XOffsetControl.Maximum = 100;
            this.m_XOffsetControl.Minimum = 0;
            this.m_XOffsetControl.Name = "m_XOffsetControl";
            this.m_XOffsetControl.Size = new System.Drawing.Size(79, 18);
            this.m_XOffsetControl.TabIndex = 15;
            this.m_XOffsetControl.Value = 0;
            this.m_XOffsetControl.ValueChanged += new System.EventHandler(this.m_XOffsetControl_ValueChanged);
            // 
            // m_panelPreview
            // 
            this.m_panelPreview.Location = new System.Drawing.Point(29, 231);
            this.m_panelPreview.Name = "m_panelPreview";
            this.m_panelPreview.Size = new System.Drawing.Size(120, 120);
            this.m_panelPreview.TabIndex = 21;
            // 
            // _BackGroundStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelPreview);
            this.Controls.Add(this.m_OffsetAngleControl);
            this.Controls.Add(this.m_labelOpaqueRateUnit);
            this.Controls.Add(this.m_OpaqueRateControl);
            this.Controls.Add(this.m_buttonBackColor);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_labelForeColor);
            this.Controls.Add(this.m_labelBackColor);
            this.Controls.Add(this.m_checkBoxBackOpaque);
            this.Controls.Add(this.m_buttonForeColor);
            this.Controls.Add(this.m_labelYOffsetUnit);
            this.Controls.Add(this.m_labelXOffsetUnit);
            this.Controls.Add(this.m_YOffsetControl);
            this.Controls.Add(this.m_XOffsetControl);
            this.Controls.Add(this.m_labelGradientMode);
            this.Controls.Add(this.m_comboBoxGradientMode);
            this.Controls.Add(this.m_labelOffsetAngle);
            this.Controls.Add(this.m_labelXOffset);
            this.Controls.Add(this.m_labelYOffset);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelGradient);
            this.Controls.Add(this.m_labelPreview);
            this.Controls.Add(this.m_labelFillStyle);
            this.Name = "_BackGroundStyle";
            this.Size = new System.Drawing.Size(427, 359);
            this.Load += new System.EventHandler(this._BackGroundStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
