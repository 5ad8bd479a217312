/*
 * Edits an art-text geometry shown in a map layout, using the tab pages, group boxes and editors
 * built in InitializeComponent. Assigning ElementGeometry disposes the previous geometry, keeps
 * the new GeoArtText, and copies its properties into the editors while m_bInited is false, so the
 * editors' change events do not write those values back. Once m_bInited is true again, each
 * editor's handler writes one property to the GeoArtText and calls RefershLayoutElement. That
 * method pushes the geometry into the layout element with the same ID and redraws, but only when
 * this control's layout form is the current one. The fill-type drop-down switches between a
 * pattern fill picked in a symbol dialog and an image fill loaded from a file, and the picture box
 * previews whichever is active.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class _GeometryPropertyArtTextControl : _GeometryPropertyBaseControl
    {
        /// <summary>
        /// The art text being edited. Every handler reads and writes this object directly. The
        /// ElementGeometry setter disposes the previous instance before it stores a new one, so
        /// this control treats the geometry it is given as its own.
        /// </summary>
        private GeoArtText m_geoArtText = null;

        /// <summary>
        /// 避免相关属性变化时自动设置 GeoArtText 的属性
        /// </summary>
        private bool m_bInited = false;
        #region InitializeComponent
        /// <summary>
        /// The two entries of the fill-type drop-down, created in InitialButtonDropDown. One of
        /// them is also assigned to CurrenyItem to mark which fill type is active.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuItemFillTypeStyle;
        private System.Windows.Forms.ToolStripMenuItem m_menuItemFillTypeImage;
        #endregion InitializeComponent
        /// <summary>
        /// Numeric editors whose ranges are set in InitializeComponent. The two angle editors allow
        /// 0 to 360, and the font size, pen width and shadow offset editors allow 0 to 10000000.
        /// All of them keep the NumericUpDown default minimum of zero.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownAngle;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownFontHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownShadowOffsetY;
        private System.Windows.Forms.NumericUpDown m_numericUpDownShadowOffsetX;
        private System.Windows.Forms.NumericUpDown m_numericUpDownGridentAngle;
        private System.Windows.Forms.NumericUpDown m_numbericUpDownPenWidth;

        /// <summary>
        /// The geometry the base control works with. The getter returns the stored instance itself,
        /// which is null when the last assigned geometry was not a GeoArtText.
        /// </summary>
        public override Geometry ElementGeometry
        {
            get
            {
                return this.m_geoArtText;
            }
            set
            {
                try
                {
                    // The old geometry is disposed here, so a caller must not keep using an
                    // instance it got from the getter once a new one has been assigned.
                    if (this.m_geoArtText != null)
                    {
                        this.m_geoArtText.Dispose();
                        this.m_geoArtText = null;
                    }

                    // The as cast gives null for any other geometry type. UpdateGeoArtTextProperty
                    // then leaves every editor unchanged.
                    this.m_geoArtText = value as GeoArtText;

                    // Clearing the flag makes the property-writing part of each handler skip while
                    // the editors are filled. Without it, loading each value would write it
                    // straight back into the geometry and refresh the layout once per editor.
                    this.m_bInited = false;
                    UpdateGeoArtTextProperty(this.m_geoArtText);
                }
                catch (Exception ex)
                {
                    // A failure here stops the filling at that editor and is only logged. For
                    // example, an Angle of 400 or -30 lies outside the editor's 0 to 360 range, so
                    // the NumericUpDown rejects it, and every editor after it keeps its previous
                    // value.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                finally
                {
                    // The flag is set in finally, so editing goes live again even when loading
                    // failed partway.
                    this.m_bInited = true;
                }
            }
        }
        
        /// <summary>
        /// 构造设置显示风格的用户控件。
        /// </summary>
        public _GeometryPropertyArtTextControl()
        {
            // InitializeComponent must run first, because it creates every control that the next
            // two calls and the event wiring touch.
            InitializeComponent();

            InitialButtonDropDown();
            this.m_comboBoxFont.InitializeFontComboBox();

            // Handlers are attached last, so filling the font list and the drop-down above does
            // not reach any of them.
            RegistEvents();
        }

        /// <summary>
        /// Each subscription links one editor to a handler that writes one GeoArtText property. The
        /// three track bars are observed through TextChanged, and their handlers read Value.
        /// </summary>
        private void RegistEvents()
        {
            this.Load += new EventHandler(_GeometryPropertyArtTextControl_Load);
            this.m_textBoxText.TextChanged += new EventHandler(m_textBoxText_TextChanged);
            this.m_numericUpDownAngle.ValueChanged += new EventHandler(m_numericUpDownAngle_ValueChanged);
            this.m_checkBoxIsVertical.CheckedChanged += new EventHandler(m_checkBoxIsVertical_CheckedChanged);
            this.m_checkBoxIsOverallScaling.CheckedChanged += new EventHandler(m_checkBoxIsOverallScaling_CheckedChanged);
            this.m_numericUpDownFontHeight.ValueChanged += new EventHandler(m_numericUpDownFontHeight_ValueChanged);
            this.m_numericUpDownFontWidth.ValueChanged += new EventHandler(m_numericUpDownFontWidth_ValueChanged);
            this.m_comboBoxFont.SelectedIndexChanged += new EventHandler(m_comboBoxFont_SelectedIndexChanged);
            this.m_checkBoxItatic.CheckedChanged += new EventHandler(m_checkBoxItatic_CheckedChanged);
            this.m_checkBoxIsHollow.CheckedChanged += new EventHandler(m_checkBoxIsHollow_CheckedChanged);
            this.m_comboBoxPenStyle.SelectedIndexChanged += new EventHandler(m_comboBoxPenStyle_SelectedIndexChanged);
            this.m_colorButtonPenColor.ColorChanged += new EventHandler(m_colorButtonPenColor_ColorChanged);
            this.m_numbericUpDownPenWidth.ValueChanged += new EventHandler(m_numbericUpDownPenWidth_ValueChanged);
            this.m_colorButtonShadowColor.ColorChanged += new EventHandler(m_colorButtonShadowColor_ColorChanged);
            this.m_numericUpDownShadowOffsetX.ValueChanged += new EventHandler(m_numericUpDownShadowOffsetX_ValueChanged);
            this.m_numericUpDownShadowOffsetY.ValueChanged += new EventHandler(m_numericUpDownShadowOffsetY_ValueChanged);
            this.m_checkBoxIsShadow.CheckedChanged += new EventHandler(m_checkBoxIsShadow_CheckedChanged);
            this.m_colorButtonFillBackColor.ColorChanged += new EventHandler(m_colorButtonFillBackColor_ColorChanged);
            this.m_colorButtonFillForeColor.ColorChanged += new EventHandler(m_colorButtonFillForeColor_ColorChanged);
            this.m_numericUpDownGridentAngle.ValueChanged += new EventHandler(m_numericUpDownGridentAngle_ValueChanged);
            this.m_comboBoxGridientMode.SelectedIndexChanged += new EventHandler(m_comboBoxGridientMode_SelectedIndexChanged);
            this.m_trackBarFillOpaqueRate.TextChanged += new EventHandler(m_trackBarFillOpaqueRate_TextChanged);
            this.m_trackBarFillGradientOffsetRatioX.TextChanged += new EventHandler(m_trackBarFillGradientOffsetRatioX_TextChanged);
            this.m_trackBarFillGradientOffsetRatioY.TextChanged += new EventHandler(m_trackBarFillGradientOffsetRatioY_TextChanged);
            this.m_checkBoxFillBackOpaque.CheckedChanged += new EventHandler(m_checkBoxFillBackOpaque_CheckedChanged);
        }

        /// <summary>
        /// All fill-style handlers follow the same steps: write one PatternStyle property, refresh
        /// the layout element, then redraw the preview. The preview is redrawn only under
        /// PatternFill, because under ImageFill the picture box shows the chosen image instead of
        /// the pattern.
        /// </summary>
        private void m_comboBoxGridientMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillGradientMode = this.m_comboBoxGridientMode.SelectedFillGradientMode;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The pen style comes straight from the combo box's SelectedPenStyle. The preview is not
        /// redrawn, because it shows only the fill.
        /// </summary>
        private void m_comboBoxPenStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PenStyle = this.m_comboBoxPenStyle.SelectedPenStyle;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Exceptions from resource setup during Load are logged rather than allowed to escape the
        /// event.
        /// </summary>
        private void _GeometryPropertyArtTextControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResources();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
        }

        /// <summary>
        /// The check box has the opposite meaning of the property. When it is checked,
        /// FillBackOpaque becomes false and the background colour button is disabled. When it is
        /// unchecked, FillBackOpaque becomes true and the button can be used again.
        /// </summary>
        private void m_checkBoxFillBackOpaque_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The enabled state is set outside the m_bInited test, so it also follows the
                // value that UpdateGeoArtTextProperty loads while the flag is false.
                if (this.m_checkBoxFillBackOpaque.Checked)
                {
                    this.m_colorButtonFillBackColor.Enabled = false;
                }
                else
                {
                    this.m_colorButtonFillBackColor.Enabled = true;
                }
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillBackOpaque = !this.m_checkBoxFillBackOpaque.Checked;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The designer limits both gradient offset track bars to -100 to 100, and the value is
        /// copied to the pattern style unchanged.
        /// </summary>
        private void m_trackBarFillGradientOffsetRatioY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillGradientOffsetRatioY = this.m_trackBarFillGradientOffsetRatioY.Value;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_trackBarFillGradientOffsetRatioX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillGradientOffsetRatioX = this.m_trackBarFillGradientOffsetRatioX.Value;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_trackBarFillOpaqueRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    // The track bar shows transparency, while the style stores opacity. A track
                    // bar value of 30 becomes a FillOpaqueRate of 70, and 0 becomes 100.
                    // UpdateGeoArtTextProperty applies the same subtraction in reverse.
                    this.m_geoArtText.PatternStyle.FillOpaqueRate = 100 - this.m_trackBarFillOpaqueRate.Value;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownGridentAngle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    // The decimal from the editor is converted to double for the style. The
                    // editor's range keeps it between 0 and 360.
                    this.m_geoArtText.PatternStyle.FillGradientAngle = Convert.ToDouble(this.m_numericUpDownGridentAngle.Value);
                    RefershLayoutElement();
                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The foreground colour is taken from the colour button when its ColorChanged event fires.
        /// </summary>
        private void m_colorButtonFillForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillForeColor = this.m_colorButtonFillForeColor.Color;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The same steps as the foreground colour, but for the background colour. While the
        /// opacity check box is checked, this button is disabled.
        /// </summary>
        private void m_colorButtonFillBackColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PatternStyle.FillBackColor = this.m_colorButtonFillBackColor.Color;
                    RefershLayoutElement();

                    if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                    {
                        ShowSymbolImage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The shadow colour and offset editors are enabled only while shadows are shown. This
        /// happens before the m_bInited test, so it also applies while values are being loaded.
        /// </summary>
        private void m_checkBoxIsShadow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxIsShadow.Checked)
                {
                    this.m_colorButtonShadowColor.Enabled = true;
                    this.m_numericUpDownShadowOffsetX.Enabled = true;
                    this.m_numericUpDownShadowOffsetY.Enabled = true;
                }
                else
                {
                    this.m_colorButtonShadowColor.Enabled = false;
                    this.m_numericUpDownShadowOffsetX.Enabled = false;
                    this.m_numericUpDownShadowOffsetY.Enabled = false;
                }

                if (this.m_bInited)
                {
                    // Only the IsShadow flag is written here. The colour and offsets already
                    // stored in the geometry are kept, whether or not their editors are enabled.
                    this.m_geoArtText.IsShadow = this.m_checkBoxIsShadow.Checked;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The shadow offsets are written as doubles, and the editors' range limits them to 0
        /// through 10000000.
        /// </summary>
        private void m_numericUpDownShadowOffsetY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.ShadowOffsetY = Convert.ToDouble(this.m_numericUpDownShadowOffsetY.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownShadowOffsetX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.ShadowOffsetX = Convert.ToDouble(this.m_numericUpDownShadowOffsetX.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The shadow colour is written whenever the button reports a change, even though the
        /// button is disabled while shadows are off.
        /// </summary>
        private void m_colorButtonShadowColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.ShadowColor = this.m_colorButtonShadowColor.Color;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The pen width is converted from the editor's decimal value. Its range of 0 to 10000000
        /// comes from the designer.
        /// </summary>
        private void m_numbericUpDownPenWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PenWidth = Convert.ToDouble(this.m_numbericUpDownPenWidth.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_colorButtonPenColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.PenColor = this.m_colorButtonPenColor.Color;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The hollow and italic flags are copied directly from their check boxes.
        /// </summary>
        private void m_checkBoxIsHollow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.IsHollow = this.m_checkBoxIsHollow.Checked;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxItatic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.Italic = this.m_checkBoxItatic.Checked;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The font name is the family the font combo box reports for the new selection.
        /// </summary>
        private void m_comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.FontName = this.m_comboBoxFont.SelectedFontFamily;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The font width and height are written independently. Changing one does not adjust the
        /// other.
        /// </summary>
        private void m_numericUpDownFontWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.FontWidth = Convert.ToDouble(this.m_numericUpDownFontWidth.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownFontHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.FontHeight = Convert.ToDouble(this.m_numericUpDownFontHeight.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The overall-scaling and vertical flags are copied directly from their check boxes.
        /// </summary>
        private void m_checkBoxIsOverallScaling_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.IsOverallScaling = this.m_checkBoxIsOverallScaling.Checked;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxIsVertical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.IsVertical = this.m_checkBoxIsVertical.Checked;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownAngle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.Angle = Convert.ToDouble(this.m_numericUpDownAngle.Value);
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The text is written on every TextChanged event, so each keystroke updates the geometry
        /// and refreshes the layout.
        /// </summary>
        private void m_textBoxText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_geoArtText.Text = this.m_textBoxText.Text;
                    RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds the pattern-fill and image-fill entries to the drop-down, each with its click
        /// handler. Their captions come from LayoutViewResources.
        /// </summary>
        private void InitialButtonDropDown()
        {
            this.m_menuItemFillTypeStyle = new ToolStripMenuItem(LayoutViewResources.String_Button_FillStyleFill);
            this.m_menuItemFillTypeImage = new ToolStripMenuItem(LayoutViewResources.String_Button_ImageFill);
            this.m_buttonDropDown.AddItem(this.m_menuItemFillTypeStyle, MenuItemFillTypeStyle_Click);
            this.m_buttonDropDown.AddItem(this.m_menuItemFillTypeImage, MenuItemFillTypeImage_Click);
        }

        private void MenuItemFillTypeStyle_Click(object sender, EventArgs e)
        {
            // Declared outside the try block, so it is still in scope across the whole handler. It
            // stays null unless the dialog is created.
            SuperMap.UI.SymbolDialog formSymbol = null;
            try
            {
                if (this.m_bInited)
                {
                    // The caption switches before the dialog opens. On cancel it is switched back
                    // only when the current fill is an image.
                    this.m_buttonDropDown.Text = LayoutViewResources.String_Button_FillStyleFill;

                    // The symbol dialog opens for fill symbols, starting from the art text's
                    // current pattern style and using the workspace resources.
                    formSymbol = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SymbolType.Fill, this.m_geoArtText.PatternStyle, false);

                    if (formSymbol.ShowDialog() == DialogResult.OK)
                    {
                        this.m_geoArtText.FillType = GeoArtTextFillType.PatternFill;
                        // The fill type is set before the style so that the preview and the reload
                        // below see PatternFill.
                        this.m_geoArtText.PatternStyle = formSymbol.Style;

                        ShowSymbolImage();
                        // This reload runs while m_bInited is true. Any editor whose value changes
                        // therefore fires its handler, which writes that same value back and
                        // refreshes the layout.
                        UpdateGeoArtTextProperty(this.m_geoArtText);

                        RefershLayoutElement();
                    }
                    else
                    {
                        // On cancel, when the art text still uses an image fill, the drop-down
                        // goes back to the image entry. In any other case it stays on the pattern
                        // entry chosen above.
                        if (this.m_geoArtText.FillType == GeoArtTextFillType.ImageFill)
                        {
                            this.m_buttonDropDown.Text = LayoutViewResources.String_Button_ImageFill;
                            this.m_buttonDropDown.CurrenyItem = this.m_menuItemFillTypeImage;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws the current pattern style into a bitmap the size of the picture box. For the
        /// designer size of 273 by 155, the region's corners are (-1,-1), (-1,155), (273,155) and
        /// (273,-1), one pixel beyond each edge, so the fill covers the whole bitmap.
        /// </summary>
        private void ShowSymbolImage()
        {
            Geometry geometry = new GeoRegion(new Point2Ds(new Point2D[4] { new Point2D(-1, -1), new Point2D(-1, this.m_pictureBoxImage.Height), new Point2D(this.m_pictureBoxImage.Width, this.m_pictureBoxImage.Height), new Point2D(this.m_pictureBoxImage.Width, -1) }));
            geometry.Style = new GeoStyle(this.m_geoArtText.PatternStyle);
            Bitmap bmp = new Bitmap(this.m_pictureBoxImage.Width, this.m_pictureBoxImage.Height);
            // Toolkit.Draw renders the styled region into the bitmap, using the workspace
            // resources to resolve symbols. The temporary region is disposed once it has been
            // drawn.
            Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, bmp);
            geometry.Dispose();
            this.m_pictureBoxImage.Image = bmp;
        }

        /// <summary>
        /// Lets the user pick one existing image file, then applies it as the art text's fill and
        /// shows it in the preview.
        /// </summary>
        private void MenuItemFillTypeImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    this.m_buttonDropDown.Text = LayoutViewResources.String_Button_ImageFill;
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.Multiselect = false;
                    openFileDialog.Title = LayoutViewResources.String_OpenDialog_SelectImageTitle;
                    openFileDialog.Filter = LayoutViewResources.String_OpenDialog_SelectImageFilter;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The Bitmap constructor throws for a file it cannot read as an image. The
                        // catch below logs this, and the fill type is not changed.
                        Bitmap bm = new Bitmap(openFileDialog.FileName);
                        if (bm != null)
                        {
                            this.m_geoArtText.FillType = GeoArtTextFillType.ImageFill;
                            this.m_pictureBoxImage.Image = bm;

                            // The same bitmap object is placed in the preview and passed to
                            // SetFillImage.
                            this.m_geoArtText.SetFillImage(bm);
                            RefershLayoutElement();
                        }
                    }
                    else
                    {
                        // On cancel, when the art text still uses a pattern fill, the drop-down
                        // goes back to the pattern entry.
                        if (this.m_geoArtText.FillType == GeoArtTextFillType.PatternFill)
                        {
                            this.m_buttonDropDown.Text = LayoutViewResources.String_Button_FillStyleFill;
                            this.m_buttonDropDown.CurrenyItem = this.m_menuItemFillTypeStyle;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies every property of the art text into its editor, and does nothing for null. During
        /// ElementGeometry assignment it runs with m_bInited false. After a symbol dialog it runs
        /// with the flag true.
        /// </summary>
        private void UpdateGeoArtTextProperty(GeoArtText geoArtText)
        {
            if (geoArtText != null)
            {
                this.m_textBoxText.Text = geoArtText.Text;
                // Each numeric value is converted to decimal. A value outside the editor's range
                // throws here, and the editors that come after it are left unchanged.
                this.m_numericUpDownAngle.Value = Convert.ToDecimal(geoArtText.Angle);
                this.m_checkBoxIsVertical.Checked = geoArtText.IsVertical;
                this.m_checkBoxIsOverallScaling.Checked = geoArtText.IsOverallScaling;
                this.m_numericUpDownFontHeight.Value = Convert.ToDecimal(geoArtText.FontHeight);
                this.m_numericUpDownFontWidth.Value = Convert.ToDecimal(geoArtText.FontWidth);
                this.m_comboBoxFont.SelectedFontFamily = geoArtText.FontName;
                this.m_checkBoxItatic.Checked = geoArtText.Italic;
                this.m_checkBoxIsHollow.Checked = geoArtText.IsHollow;
                this.m_comboBoxPenStyle.SelectedPenStyle = geoArtText.PenStyle;
                this.m_colorButtonPenColor.Color = geoArtText.PenColor;
                this.m_numbericUpDownPenWidth.Value = Convert.ToDecimal(geoArtText.PenWidth);
                this.m_checkBoxIsShadow.Checked = geoArtText.IsShadow;
                this.m_colorButtonShadowColor.Color = geoArtText.ShadowColor;
                this.m_numericUpDownShadowOffsetX.Value = Convert.ToDecimal(geoArtText.ShadowOffsetX);
                this.m_numericUpDownShadowOffsetY.Value = Convert.ToDecimal(geoArtText.ShadowOffsetY);
                this.m_colorButtonFillBackColor.Color = geoArtText.PatternStyle.FillBackColor;
                this.m_colorButtonFillForeColor.Color = geoArtText.PatternStyle.FillForeColor;
                this.m_numericUpDownGridentAngle.Value = Convert.ToDecimal(geoArtText.PatternStyle.FillGradientAngle);
                this.m_comboBoxGridientMode.SelectedFillGradientMode = this.m_geoArtText.PatternStyle.FillGradientMode;
                // The inverse of the track bar handler: an opacity of 70 is shown as 30.
                this.m_trackBarFillOpaqueRate.Value = 100 - geoArtText.PatternStyle.FillOpaqueRate;
                this.m_trackBarFillGradientOffsetRatioX.Value = geoArtText.PatternStyle.FillGradientOffsetRatioX;
                this.m_trackBarFillGradientOffsetRatioY.Value = geoArtText.PatternStyle.FillGradientOffsetRatioY;

                // Only pattern and image fills update the drop-down and the preview. Any other
                // fill type leaves both as they were.
                if (geoArtText.FillType == GeoArtTextFillType.PatternFill)
                {
                    this.m_buttonDropDown.CurrenyItem = this.m_menuItemFillTypeStyle;
                    this.m_buttonDropDown.Text = LayoutViewResources.String_Button_FillStyleFill;
                    ShowSymbolImage();
                }
                else if (geoArtText.FillType == GeoArtTextFillType.ImageFill)
                {
                    this.m_buttonDropDown.CurrenyItem = this.m_menuItemFillTypeImage;
                    this.m_buttonDropDown.Text = LayoutViewResources.String_Button_ImageFill;
                    this.m_pictureBoxImage.Image = geoArtText.GetFillImage();
                }
                // This is set last and inverted. Its handler then enables or disables the
                // background colour button to match.
                this.m_checkBoxFillBackOpaque.Checked = !geoArtText.PatternStyle.FillBackOpaque;
            }
        }

        /// <summary>
        /// 刷新布局界面的LayoutElement
        /// </summary>
        protected void RefershLayoutElement()
        {
            // Pushes the edited geometry back into the map layout and redraws it. Every handler
            // calls this after writing a property.
            try
            {
                if (this.m_bInited)
                {
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    // The update applies only when the current layout form is the one this control
                    // belongs to. If no layout form is current, or a different one is, nothing
                    // happens.
                    if (formLayout != null && formLayout.Equals(this.FormLayout))
                    {
                        // SeekID runs first so that SetGeometry replaces the element whose ID
                        // matches this geometry. Refresh then redraws the layout with the new
                        // geometry.
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(this.m_geoArtText.ID);
                        formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(this.m_geoArtText);
                        formLayout.MapLayoutControl.MapLayout.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
