/*
 * A modal dialog edits a TextStyle through a live preview. The TextStyle setter clones the
 * incoming style, loads its values into the controls and draws a sample "AaBb" text with a red
 * center marker on the tracking layer of a small map control. Each control handler then reads the
 * text geometry at tracking-layer index 0, changes one property of its style and redraws through
 * MapControlPreView. Until OK copies it back, the tracking layer, not m_textStyle, holds the style
 * being edited. Font size, height and width are converted between box units and map units by
 * FontConvert against whatever GetAvaliableControl picks, so MapControl or MapLayoutControl should
 * be assigned before TextStyle. An ErrorProvider and the size combo's error state together decide
 * whether OK is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using FontConvert = SuperMap.Desktop.CommonToolkit.FontWrap;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormTextProperty : UIForm
    {
        //预览窗口MapControl
        private MapControl m_mapControlPreView = null;

        /// <summary>
        /// Holds the validation message for the text height box only. CheckButtonOKEnabled treats
        /// any message there as an error, and the size handler clears it once a valid size is
        /// entered.
        /// </summary>
        private ErrorProvider m_errorProvider;

        /// <summary>
        /// This is the style handed back to the caller. The setter stores a clone, and only the OK
        /// button replaces it with the edited preview style, so Cancel leaves it as it was
        /// assigned.
        /// </summary>
        private TextStyle m_textStyle=null;

        /// <summary>
        /// Set through the MapControl property. At most one of this and m_mapLayoutControl is
        /// non-null, because each setter clears the other.
        /// </summary>
        private MapControl m_mapControl = null;

        private MapLayoutControl m_mapLayoutControl = null;

        /// <summary>
        /// Links the height box to the size box: size = height × 0.283 and height = size / 0.283.
        /// For example, a size of 10 shows a height of about 35.34.
        /// </summary>
        private double m_heightToSizeRatio = 0.283;

        public _FormTextProperty()
        {
            // Must run first, because every later line touches controls the designer creates.
            this.InitializeComponent();
            this.InitializeResources();
            // 添加事件
            m_comboBoxFontName.SelectedIndexChanged += new EventHandler(m_comboBoxFontName_SelectedIndexChanged);
            m_comboBoxFontSize.TextChanged += new EventHandler(m_comboBoxFontSize_TextChanged);
            m_comboBoxAlignment.SelectedIndexChanged += new EventHandler(m_comboBoxAlignment_SelectedIndexChanged);
            // Height, width and rotation are wired to TextChanged rather than a value event, so
            // their handlers run on each edit of the box text.
            m_numericUpDownFontHeight.TextChanged += new EventHandler(m_numericUpDownFontHeight_TextChanged);
            m_numericUpDownFontWidth.TextChanged += new EventHandler(m_numericUpDownFontWidth_ValueChanged);
            m_numericUpDownRotation.TextChanged += new EventHandler(m_numericUpDownRotation_ValueChanged);
            m_checkBoxBold.CheckedChanged += new EventHandler(m_checkBoxBold_CheckedChanged);
            m_checkBoxStrikeout.CheckedChanged += new EventHandler(m_checkBoxStrikeout_CheckedChanged);
            m_checkBoxItalic.CheckedChanged += new EventHandler(m_checkBoxItalic_CheckedChanged);
            m_checkBoxUnderline.CheckedChanged += new EventHandler(m_checkBoxUnderline_CheckedChanged);
            m_checkBoxShadow.CheckedChanged += new EventHandler(m_checkBoxShadow_CheckedChanged);
            m_checkBoxFixedSize.CheckedChanged += new EventHandler(m_checkBoxFixedSize_CheckedChanged);
            m_checkBoxOutline.CheckedChanged += new EventHandler(m_checkBoxOutline_CheckedChanged);
            m_checkBoxTransparent.CheckedChanged += new EventHandler(m_checkBoxTransparent_CheckedChanged);
            m_buttonOk.Click += new EventHandler(m_buttonOk_Click);
            m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);

            // Both fields name the same designer-created control.
            this.m_mapControlPreView = this.m_mapControlPreview;
            m_errorProvider = new ErrorProvider();
            m_mapControlPreView.Dock = DockStyle.Fill;
            // The Pan action with EditTrackingLayer mode lets the preview be dragged while its
            // content stays in the tracking layer that MapControlPreView rebuilds.
            m_mapControlPreView.Action = SuperMap.UI.Action.Pan;
            m_mapControlPreView.ShowPermissionLogo = false;
            m_mapControlPreView.InteractionMode = InteractionMode.EditTrackingLayer;
            this.m_comboBoxFontName.InitializeFontComboBox();

            // The alignment list must be filled before any TextStyle is assigned, because
            // textStyleInitialize selects the item whose Data equals the style's alignment.
            FillAlignmentInitialize(m_comboBoxAlignment);            
            FillFontSizeInitialize(m_comboBoxFontSize);

            m_colorButtonForeColor.Click += new EventHandler(m_colorButtonForeColor_Click);
            m_colorButtonBackColor.Click += new EventHandler(m_colorButtonBackColor_Click);
            m_colorButtonForeColor.ColorChanged += new EventHandler(m_colorButtonForeColor_ColorChanged);
            m_colorButtonBackColor.ColorChanged += new EventHandler(m_colorButtonBackColor_ColorChanged);

            this.FormClosed += new FormClosedEventHandler(_FormTextStyleManager_FormClosed);
        }

        /// <summary>
        /// Closes the preview map and disposes the preview control when the dialog closes. Any
        /// failure is written to the application output as a stack trace instead of propagating.
        /// </summary>
        void _FormTextStyleManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.m_mapControlPreView.Map.Close();
                this.m_mapControlPreView.Dispose();
                GC.Collect();
            }
            catch (Exception ec)
            {
                Application.ActiveApplication.Output.Output(ec.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with resource strings. If one lookup
        /// throws, the captions after it keep their designer text, because the catch swallows the
        /// exception.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = ControlsResources.String_Form_TextStyleSetting;
                //设置按钮的文本
                this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_groupBoxPreview.Text = ControlsResources.String_Preview;
                this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;

                this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
                this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
                this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
                this.m_checkBoxOutline.Text = ControlsResources.String_Outline;
                this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
                this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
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
            }
            catch
            {
                // ignore
            }
        }

        #region 属性

        public TextStyle TextStyle
        {
            get
            {
                return this.m_textStyle;
            }
            set
            {
                // A non-null value is cloned, so edits never reach the caller's object. A null
                // value clears the field and skips loading and preview entirely.
                if (value != null)
                {
                    m_textStyle = value.Clone();
                }
                else
                {
                    m_textStyle = value;
                }

                // The controls are loaded before the preview is drawn. MapControlPreView clears
                // and refills the tracking layer that all handlers later read. Most handlers
                // ignore the values set during loading because they require their control to have
                // focus.
                if (this.m_textStyle != null)
                {
                    // 初始化文本风格
                    textStyleInitialize(m_textStyle);
                    // 预览文本风格
                    MapControlPreView(this.m_textStyle);

                    // The red marker is looked up by the "innerPoint" tag MapControlPreView gave
                    // it. The map is zoomed to its full extent and then recentered on that point,
                    // so the sample text sits in the middle of the preview.
                    Geometry geometry = m_mapControlPreView.Map.TrackingLayer.Get("innerPoint");
                    if (geometry != null)
                    {
                        m_mapControlPreView.Map.ViewEntire();
                        m_mapControlPreView.Map.Center = geometry.InnerPoint;
                        m_mapControlPreView.Map.Refresh();
                        SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geometry);
                    }
                }
            }
        }

        public MapControl MapControl
        {
            get
            {
                return this.m_mapControl;
            }
            set
            {
                // Setting a map clears any layout, so FontConvert conversions use this map.
                this.m_mapControl = value;
                this.m_mapLayoutControl = null;
            }
        }

        public MapLayoutControl MapLayoutControl
        {
            get
            {
                return this.m_mapLayoutControl;
            }
            set
            {
                // Setting a layout clears any map, so whichever setter ran last decides the
                // conversion reference.
                this.m_mapLayoutControl = value;
                this.m_mapControl = null;
            }
        }

        #endregion


        #region
        /// <summary>
        /// Applies the selected font family to the preview text. The focus test keeps programmatic
        /// selection in textStyleInitialize from redrawing, and the count test guards Get(0) before
        /// any preview exists.
        /// </summary>
        private void m_comboBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_comboBoxFontName.Focused)
                {
                    string selectedItem = this.m_comboBoxFontName.SelectedItem.ToString();

                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.FontName = selectedItem;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);

                }
            }
            catch
            {
                //ignore
            }

        }

        /// <summary>
        /// When the entered size is positive and the combo reports no error, updates the height box
        /// (size / 0.283) and the preview's map height; typing 12, for example, sets the height to
        /// about 42.40. A zero or negative entry is replaced by the size computed back from the
        /// preview's current FontHeight. Unparsable text throws inside the try and leaves
        /// everything unchanged, including the OK button's state.
        /// </summary>
        private void m_comboBoxFontSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxFontSize.Focused)
                {
                    int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;
                    if (getIndex > 0)
                    {
                        GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                        double fontHeight = Convert.ToDouble(this.m_numericUpDownFontHeight.Value);

                        //固定大小的文本 最大值为255
                        double nHeight = 0;
                        if (Convert.ToDouble(this.m_comboBoxFontSize.Text) > 0)
                        {
                            double fontSsize = m_comboBoxFontSize.Value;

                            // The map height is computed before the error check but is used only
                            // if that check passes.
                            nHeight = FontConvert.FontSizeToMapHeight(fontSsize, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);

                            // The combo's own range check must pass before anything is written
                            // back. Otherwise only the OK button state is refreshed below.
                            if (this.m_comboBoxFontSize.CurrentErrorType == ComboBoxNumeric.ErrorType.ET_NONE)
                            {
                                m_errorProvider.Clear();
                                // Writing the height box here does not re-enter the height
                                // handler, because that handler acts only while its own box has
                                // focus.
                                this.m_numericUpDownFontHeight.Value = Convert.ToDecimal(fontSsize / this.m_heightToSizeRatio);
                                geoText.TextStyle.FontHeight = nHeight;
                                this.MapControlPreView(geoText.TextStyle);
                            }
                        }
                        else
                        {
                            // FontHeight is stored in map units, so it is converted back with the
                            // style's current fixed-size flag and rounded to two decimals.
                            double heihgt = FontConvert.MapHeightToFontSize(geoText.TextStyle.FontHeight, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);
                            this.m_comboBoxFontSize.Value = Math.Round(heihgt, 2);                            
                        }
                        SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                    }
                    CheckButtonOKEnabled();
                }
            }
            catch
            {
                //ignore
            }

        }

        /// <summary>
        /// The selected item's Data holds the TextAlignment value that FillAlignmentInitialize
        /// stored, so it is cast back directly.
        /// </summary>
        private void m_comboBoxAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;
                if (getIndex > 0 && this.m_comboBoxAlignment.Focused)
                {
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Alignment = (TextAlignment)(this.m_comboBoxAlignment.SelectedItem as ComboBoxItem).Data;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);

                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the rotation box value (0 to 360 with one decimal place, per the designer) into
        /// the preview style.
        /// </summary>
        private void m_numericUpDownRotation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_numericUpDownRotation.Focused)
                {
                    double setValue = Convert.ToDouble(this.m_numericUpDownRotation.Value);

                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Rotation = setValue;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }

        }

        /// <summary>
        /// The box text is parsed directly, so an unparsable entry throws and is ignored. Positive
        /// values become a font size (height × 0.283; 100 gives 28.3) and a map height. Fixed-size
        /// text above 255 instead gets an error, and the preview's height stays unchanged. Zero or
        /// negative values get a minimum error whose stated range depends on the fixed-size flag.
        /// </summary>
        private void m_numericUpDownFontHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericUpDownFontHeight.Focused)
                {
                    int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;
                    if (getIndex > 0)
                    {
                        GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

                        double setValue = Convert.ToDouble(this.m_numericUpDownFontHeight.Text);                        
                        string delimiter = "\r\n";

                        // The message lists number type, decimal places and range on separate
                        // lines. The range (0, 255] is the fixed-size limit, and it is replaced
                        // below for free-size text.
                        string strValueType = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Double) + delimiter;
                        string strPlaces = string.Format(ControlsResources.String_DecimalPlaces, this.m_numericUpDownFontHeight.DecimalPlaces) + delimiter;
                        string strRange = ControlsResources.String_NumberRange + "(0 , 255]";
                        string strMessage = strValueType + strPlaces + strRange;

                        if (setValue > 0)
                        {
                            // Only fixed-size text is capped at 255; free-size heights have no
                            // upper limit here.
                            if (geoText.TextStyle.IsSizeFixed && setValue > 255)
                            {
                                strMessage = ControlsResources.String_ToolTip + ControlsResources.String_MoreThanMax + "\r\n\r\n" + strMessage;
                                this.m_errorProvider.SetIconAlignment(this.m_numericUpDownFontHeight, ErrorIconAlignment.MiddleLeft);
                                this.m_errorProvider.SetError(this.m_numericUpDownFontHeight, strMessage);
                            }
                            else
                            {
                                this.m_errorProvider.Clear();
                                // The size box receives the rounded value, but the map height
                                // below is computed from the unrounded size.
                                double fontSsize = setValue * this.m_heightToSizeRatio;
                                this.m_comboBoxFontSize.Value = Math.Round(fontSsize, 2);

                                double nHeight = FontConvert.FontSizeToMapHeight(fontSsize, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);

                                geoText.TextStyle.FontHeight = nHeight;
                            }
                            // The redraw also runs in the over-255 case, where the style still
                            // carries the last accepted height.
                            MapControlPreView(geoText.TextStyle);
                        }
                        else
                        {
                            if (geoText.TextStyle.IsSizeFixed)
                            {
                                strMessage = ControlsResources.String_ToolTip + ControlsResources.String_LessThanMin + "\r\n\r\n" + strMessage;
                            }
                            else
                            {
                                // For free-size text, the stated range is rebuilt as open toward
                                // infinity.
                                strRange = ControlsResources.String_NumberRange + "(0 , +" + ControlsResources.String_Number_Infinity + ")";
                                strMessage = strValueType + strPlaces + strRange;
                                strMessage = ControlsResources.String_ToolTip + ControlsResources.String_LessThanMin + "\r\n\r\n" + strMessage;
                            }

                            this.m_errorProvider.SetIconAlignment(this.m_numericUpDownFontHeight, ErrorIconAlignment.MiddleLeft);
                            this.m_errorProvider.SetError(this.m_numericUpDownFontHeight, strMessage);

                        }
                        SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                    }
                    // Runs after every outcome that did not throw, so the OK button follows the
                    // error just set or cleared.
                    CheckButtonOKEnabled();
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// The width is converted to a map width and stored divided by 10. textStyleInitialize
        /// multiplies FontWidth by 10 before converting back, keeping the two directions inverse.
        /// The box is disabled for fixed-size text, so this runs only for free-size text.
        /// </summary>
        private void m_numericUpDownFontWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_numericUpDownFontWidth.Focused)
                {
                    double setValue = Convert.ToDouble(this.m_numericUpDownFontWidth.Value);

                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

                    double nWidth = FontConvert.FontWidthToMapWidth(setValue, this.GetAvaliableControl(), geoText.TextStyle.IsSizeFixed);

                    geoText.TextStyle.FontWidth = nWidth / 10;
                    MapControlPreView(geoText.TextStyle);
                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Unlike most handlers, this has no focus test. The color assignment in
        /// textStyleInitialize therefore also redraws whenever a preview already exists.
        /// </summary>
        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0)
                {
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.ForeColor = m_colorButtonForeColor.Color;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Same pattern as the foreground color, writing BackColor, and likewise without a focus
        /// test.
        /// </summary>
        private void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0)
                {
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.BackColor = m_colorButtonBackColor.Color;
                    MapControlPreView(geoText.TextStyle);
                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// When the form is hosted in a ToolStripDropDown, AutoClose is switched off before the
        /// color picker opens. Nothing in this form switches it back on.
        /// </summary>
        private void m_colorButtonBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown popup = this.Parent as ToolStripDropDown;
                // 如果出现colorDialog，要保证其他状态不发生变化
                if (popup != null)
                {
                    popup.AutoClose = false;
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Same handling as the background color button, for the foreground color button.
        /// </summary>
        private void m_colorButtonForeColor_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown popup = this.Parent as ToolStripDropDown;
                // 如果出现colorDialog，要保证其他状态不发生变化
                if (popup != null)
                {
                    popup.AutoClose = false;
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the bold state into the preview style, only while the checkbox has focus.
        /// </summary>
        private void m_checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;
                if (getIndex > 0 && this.m_checkBoxBold.Focused)
                {
                    bool isChecked = m_checkBoxBold.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Bold = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the strikeout state into the preview style, only while the checkbox has focus.
        /// </summary>
        private void m_checkBoxStrikeout_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxStrikeout.Focused)
                {
                    bool isChecked = this.m_checkBoxStrikeout.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Strikeout = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the italic state into the preview style, only while the checkbox has focus.
        /// </summary>
        private void m_checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxItalic.Focused)
                {
                    bool isChecked = m_checkBoxItalic.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Italic = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the underline state into the preview style, only while the checkbox has focus.
        /// </summary>
        private void m_checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxUnderline.Focused)
                {
                    bool isChecked = m_checkBoxUnderline.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Underline = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies the shadow state into the preview style, only while the checkbox has focus.
        /// </summary>
        private void m_checkBoxShadow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxShadow.Focused)
                {
                    bool isChecked = m_checkBoxShadow.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Shadow = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// The current size is recovered from FontHeight using the flag's old value, because
        /// IsSizeFixed is only updated near the end. Checking the box caps the height at 255 and
        /// limits the size to (0, 72.17], since ceil(255 × 0.283 × 100) × 0.01 = ceil(7216.5) ×
        /// 0.01 = 72.17. Unchecking opens the range and turns the recovered size into a free-size
        /// map height.
        /// </summary>
        private void m_checkBoxFixedSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxFixedSize.Focused)
                {
                    double getValue = 0;
                    bool isChecked = this.m_checkBoxFixedSize.Checked;

                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;

                    // The height box value serves only to decide whether to clamp to 255.
                    double fontHeight = Convert.ToDouble(this.m_numericUpDownFontHeight.Value);

                    //从之前文本的大小计算出最初文本的大小
                    double findHeight = FontConvert.MapHeightToFontSize(geoText.TextStyle.FontHeight, this.GetAvaliableControl(),
                        geoText.TextStyle.IsSizeFixed);

                    // For example, a recovered size of 14 gives a height of about 49.47, which the
                    // fixed-size branch stores.
                    getValue = findHeight / this.m_heightToSizeRatio;


                    if (isChecked)
                    {
                        if (fontHeight > 255)
                        {
                            // Clamping also rewrites the height box and sets the size box to 255 ×
                            // 0.283 rounded to two decimals.
                            getValue = 255;
                            this.m_numericUpDownFontHeight.Value = Convert.ToDecimal(getValue);
                            this.m_comboBoxFontSize.Value = Math.Round(getValue * this.m_heightToSizeRatio, 2);
                        }
                        this.m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;

                        this.m_comboBoxFontSize.MinValue = 0;
                        this.m_comboBoxFontSize.MaxValue = Math.Ceiling(255 * this.m_heightToSizeRatio * 100) * 0.01;

                        // A fixed-size FontHeight is the height value divided by 10, not a
                        // FontConvert result. When clamping happened, that value is 255.
                        geoText.TextStyle.FontHeight = getValue / 10;
                    }
                    else
                    {
                        this.m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                        this.m_comboBoxFontSize.MinValue = 0;
                        this.m_comboBoxFontSize.MaxValue = double.PositiveInfinity;
                        this.m_comboBoxFontSize.Value = Math.Round(findHeight, 2);


                        // isChecked is false here, so the conversion produces a free-size map
                        // height.
                        geoText.TextStyle.FontHeight = FontConvert.FontSizeToMapHeight(findHeight, this.GetAvaliableControl(), isChecked);
                    }


                    // The flag is set after both branches, so the earlier conversions read
                    // FontHeight under the flag it was stored with.
                    geoText.TextStyle.IsSizeFixed = isChecked;
                    // Width stays editable only for free-size text.
                    this.m_numericUpDownFontWidth.Enabled = !this.m_checkBoxFixedSize.Checked;

                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        private void m_checkBoxOutline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxOutline.Focused)
                {
                    bool isChecked = m_checkBoxOutline.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.Outline = isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// The checkbox means transparent, so BackOpaque is stored inverted; textStyleInitialize
        /// inverts it back.
        /// </summary>
        private void m_checkBoxTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0 && this.m_checkBoxTransparent.Focused)
                {
                    bool isChecked = m_checkBoxTransparent.Checked;
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    geoText.TextStyle.BackOpaque = !isChecked;
                    MapControlPreView(geoText.TextStyle);

                    SuperMap.Desktop.CommonToolkit.ReleaseGeometry(ref geoText);
                }
            }
            catch
            {
                //ignore
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // m_textStyle stays the clone made by the setter, so a caller reading TextStyle after
            // Cancel gets the original values.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies a clone of the preview text's style into m_textStyle, which is what the TextStyle
        /// getter returns. If the tracking layer is empty or index 0 holds no text, the assigned
        /// style is kept. DialogResult.OK is set either way.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                int getIndex = this.m_mapControlPreView.Map.TrackingLayer.Count;

                if (getIndex > 0)
                {
                    GeoText geoText = this.m_mapControlPreView.Map.TrackingLayer.Get(0) as GeoText;
                    if (geoText != null && geoText.TextStyle != null)
                    {
                        m_textStyle = geoText.TextStyle.Clone();
                        geoText.Dispose();
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                //ignore
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 用来检验m_buttonOk是否可以用，当出现错误提示时变为不可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK is enabled only when the size combo reports ET_NONE and the height box has no
                // error message. An exception is logged instead.
                this.m_buttonOk.Enabled = m_comboBoxFontSize.CurrentErrorType == ComboBoxNumeric.ErrorType.ET_NONE
                    && string.IsNullOrEmpty(m_errorProvider.GetError(m_numericUpDownFontHeight));
            }
            catch (Exception ec)
            {
                Application.ActiveApplication.Output.Output(ec.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 生成不重复的名称：Name、Name_1、Name_2、...
        /// </summary>
        /// <param name="nodeTexts">将现有的结点文本转为列表，方便判断。</param>
        /// <param name="strNewName">设定初始值为Name时可以用此值</param>
        /// <param name="nIndex">设定初始值为0，因为直接定义初始为1的话，如已有Name，Name_1时，会取得不断增加Name_XXX，后值为Name_"x+1"</param>
        private void GetValidGroupname(List<string> nodeTexts, ref string strNewName, int nIndex)
        {
            // Works recursively: on a clash, it strips the previous two-character "_n" suffix
            // (when nIndex > 0), appends the next index and checks again. With existing {Name,
            // Name_1}, "Name" becomes "Name_1", which clashes, and then becomes "Name_2".
            try
            {
                //只要存在Item的再存
                if (nodeTexts.Contains(strNewName))
                {
                    if (nIndex > 0)
                    {
                        strNewName = strNewName.Remove(strNewName.Length - 2, 2);
                    }
                    nIndex++;
                    strNewName = strNewName + "_" + nIndex.ToString();
                    GetValidGroupname(nodeTexts, ref strNewName, nIndex);
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Rebuilds the whole preview on every call: a GeoText "AaBb" at the current map center
        /// with the given style, plus a red 5×5 marker on the same point. The local geometries are
        /// disposed after being added to the layer.
        /// </summary>
        private void MapControlPreView(TextStyle textStyle)
        {
            try
            {
                GeoText geoText = new GeoText();
                TextPart textPart = new TextPart("AaBb", m_mapControlPreView.Map.Center);
                geoText.AddPart(textPart);
                geoText.TextStyle = textStyle;

                //文本风格中参考点的中心 
                GeoPoint centerPoint = new GeoPoint(m_mapControlPreView.Map.Center);
                GeoStyle textPointStyle = new GeoStyle();
                textPointStyle.MarkerSize = new Size2D(5, 5);
                textPointStyle.MarkerSymbolID = 0;
                textPointStyle.LineColor = Color.Red;
                centerPoint.Style = textPointStyle;


                // Clearing before adding keeps the text at index 0, which every handler reads. The
                // marker carries the "innerPoint" tag the TextStyle setter looks up.
                m_mapControlPreView.Map.TrackingLayer.Clear();
                m_mapControlPreView.Map.TrackingLayer.Add(geoText, "AaBb");
                m_mapControlPreView.Map.TrackingLayer.Add(centerPoint, "innerPoint");

                // Recentering on the marker keeps the sample in the middle of the view after each
                // rebuild.
                m_mapControlPreView.Map.Center = centerPoint.InnerPoint;
                m_mapControlPreView.Map.Refresh();
                geoText.Dispose();
                centerPoint.Dispose();
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Adds twelve alignments in four groups: top, baseline, bottom and middle, each as left,
        /// center, right. Each item's Data is the enum value read back by the alignment handler and
        /// by textStyleInitialize.
        /// </summary>
        private void FillAlignmentInitialize(ComboBox comboBox)
        {
            try
            {
                ComboBoxItem item = new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop);
                comboBox.Items.Add(item);

                item = new ComboBoxItem(TextAlignment.BaselineLeft, ControlsResources.String_TextAlignment_LeftBaseline);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BaselineCenter, ControlsResources.String_TextAlignment_MidBaseline);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BaselineRight, ControlsResources.String_TextAlignment_RightBaseline);
                comboBox.Items.Add(item);

                item = new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom);
                comboBox.Items.Add(item);

                item = new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid);
                comboBox.Items.Add(item);
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Copies every style value into the controls. Most assignments raise handlers that skip
        /// work because their control lacks focus. The height box is derived from the converted
        /// size (a size of 12 shows 42.40), and the width box from FontWidth × 10. An exception at
        /// any step skips the rest, leaving later controls at their previous values.
        /// </summary>
        private void textStyleInitialize(TextStyle textStyle)
        {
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

                this.m_colorButtonForeColor.Color = textStyle.ForeColor;
                this.m_colorButtonBackColor.Color = textStyle.BackColor;
                // A font name FindString does not match gives -1, which leaves no font selected.
                m_comboBoxFontName.SelectedIndex = (this.m_comboBoxFontName.FindString(textStyle.FontName));

                //当出现固定文本范围是001到255（单位，象素），则对应的具体值应进行转换，除以0.283
                //如果是非固定文本，单位是磅（点），则具体值恒定不变            
                if (m_textStyle.IsSizeFixed)
                {

                    // The range matching the fixed-size flag is applied before the size value is
                    // written below.
                    m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
                    
                    m_comboBoxFontSize.MinValue = 0;
                    m_comboBoxFontSize.MaxValue = Math.Ceiling(255 * m_heightToSizeRatio * 100) * 0.01;
                }
                else
                {
                    m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                    m_comboBoxFontSize.MinValue = 0;
                    m_comboBoxFontSize.MaxValue = double.PositiveInfinity;
                }
                // The conversion uses the style's own flag, so fixed and free sizes are read back
                // in their own units.
                double findValue = FontConvert.MapHeightToFontSize(textStyle.FontHeight, this.GetAvaliableControl(), textStyle.IsSizeFixed);
                m_comboBoxFontSize.Value = Math.Round(findValue, 2);                
                foreach (ComboBoxItem item in m_comboBoxAlignment.Items)
                {
                    // This is a linear search over the twelve items. If the alignment is absent,
                    // the previous selection stays.
                    if ((TextAlignment)item.Data == textStyle.Alignment)
                    {
                        m_comboBoxAlignment.SelectedItem = item;
                        break;
                    }
                }      
                // For example, a size of 12 gives a height of 12 / 0.283 ≈ 42.40.
                this.m_numericUpDownFontHeight.Value = Convert.ToDecimal(findValue / this.m_heightToSizeRatio);
                // The × 10 undoes the ÷ 10 applied by the width handler.
                double findWidth = FontConvert.MapWidthToFontWidth(textStyle.FontWidth * 10, this.GetAvaliableControl(), textStyle.IsSizeFixed);
                this.m_numericUpDownFontWidth.Value = Convert.ToDecimal(findWidth);
                this.m_numericUpDownFontWidth.Enabled = !this.m_checkBoxFixedSize.Checked;
                this.m_numericUpDownRotation.Value = Convert.ToDecimal(textStyle.Rotation);

            }
            catch
            {
                //ignore
            }
        }

        private void FillFontSizeInitialize(System.Windows.Forms.ComboBox comboBox)
        {
            try
            {
                // Twenty-four preset sizes, as strings. Picking one raises the combo's
                // TextChanged, which updates the height and the preview through the size handler
                // while the combo has focus.
                string[] fontSizes = new string[] { "1", "2", "3", "4", "5", "5.5", "6.5", "7.5", "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };
                foreach (var fontSize in fontSizes)
                {
                    comboBox.Items.Add(fontSize);
                }

            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Returns the reference FontConvert measures against: the assigned map's Map, else the
        /// layout's MapLayout, else the preview's own map. An exception is logged, and whatever was
        /// assigned so far (null at first) is returned.
        /// </summary>
        private object GetAvaliableControl()
        {
            object control = null;
            try
            {
                if (this.m_mapControl != null)
                {
                    control = this.m_mapControl.Map;
                }
                else if (this.m_mapLayoutControl != null)
                {
                    control = this.m_mapLayoutControl.MapLayout;
                }
                else
                {
                    control = this.m_mapControlPreview.Map;
                }
            }
            catch (Exception ec)
            {
                Application.ActiveApplication.Output.Output(ec.StackTrace, InfoType.Exception);
            }
            return control;
        }

        #endregion
    }
}
