/*
 * Edits the fill part of a GeoStyle in a symbol dialog built on FormSymbolBase, keeping the
 * colour, transparency and gradient controls in step with the style. Assigning GeoStyle pushes the
 * style's values into the controls, and each control's change handler writes its own field back
 * into the same GeoStyle and invalidates the preview panel so it repaints. The border line is
 * edited in a separate line-symbol dialog that shares the line library held here. The two drawing
 * overrides render the preview in millimetres: a solid or hatched fill first, then the boundary
 * line on top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 填充符号设置窗体
    /// </summary>
    public partial class FormSymbolFill : FormSymbolBase
    {
        /// <summary>
        /// Line library passed to the line-style dialog and used to draw any border whose
        /// LineSymbolID falls outside the built-in range 1 to 4; it must be assigned before such a
        /// border is previewed.
        /// </summary>
        SymbolLineLibrary m_lineLibrary;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FormSymbolFill()
        {
            try
            {
                InitializeComponent();
                this.Text = MapViewResources.String_FormSymbolFillSelect;

                this.m_labelGStyle.Text = MapViewResources.String_FormSynbolStyle;
                this.m_labelYOffset.Text = MapViewResources.String_FormSymbolYOffset;
                this.m_labelOffsetAngle.Text = MapViewResources.String_FormSymbolAngle;
                this.m_lablelXOffset.Text = MapViewResources.String_FormSymbolXOffset;
                this.m_buttonLineStyleSet.Text = MapViewResources.String_FormSymbolLineStyle;
                this.m_checkBoxFillGradient.Text = MapViewResources.String_FormSymbolGradiantFill;
                this.opaqueGroup.Text = MapViewResources.String_FormSymbolOpaqueSet;
                m_labelOpaqueRate.Text = CoreResources.String_Label_OpaqueRate;
                this.m_labelBackOpaque.Text = MapViewResources.String_FormSymbolBackgroundTransparence;
                this.m_groupBoxColor.Text = MapViewResources.String_FormSymbolColorSet;
                this.m_labBackeColor.Text = MapViewResources.String_FormSymbolBackGroundColor;
                this.m_labelForeColor.Text = MapViewResources.String_FormSymbolForeColor;
                // Item order matters: list index i stands for FillGradientMode value i + 1, so
                // FillGradientMode.None never appears in the list.
                m_ComboBoxGStyle.Items.AddRange(new object[] { MapViewResources.String_FormSymbolLinear, MapViewResources.String_FormSynbolRadial, MapViewResources.String_FormSymbolConical, MapViewResources.String_FormSymbolSquare });
                m_ComboBoxGStyle.DropDownStyle = ComboBoxStyle.DropDownList;
                // Setting the index raises SelectedIndexChanged, so
                // m_gTypeCombo_SelectedIndexChanged already runs here and writes a gradient mode
                // into GeoStyle.
                this.m_ComboBoxGStyle.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 符号风格
        /// </summary>
        protected override GeoStyle PictureGeoStyle()
        {
            // Stays null if construction throws, and null is then returned to the caller.
            GeoStyle picStyle = null;
            try
            {
                picStyle = new GeoStyle();
                picStyle.FillForeColor = Color.Blue;
                picStyle.LineColor = Color.Black;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return picStyle;
        }

        /// <summary>
        /// 获取或设置符号风格
        /// </summary>
        public override GeoStyle GeoStyle
        {
            get
            {
                return base.GeoStyle;
            }
            set
            {
                try
                {
                    // The base style is replaced first because the control assignments below raise
                    // their change handlers, and those write back into this.GeoStyle; this way the
                    // writes land in the new style.
                    GeoStyle geoStyle = value;
                    base.GeoStyle = geoStyle;
                    this.SymbolIDBox.Text = geoStyle.FillSymbolID.ToString();
                    this.m_colorButtonForeColor.Color = geoStyle.FillForeColor;
                    this.m_colorButtonBackColor.Color = geoStyle.FillBackColor;
                    // The checkbox is inverted: checked means the fill background is transparent.
                    // The back-colour button is enabled only for an opaque background, the same
                    // rule opaqueCheck_CheckedChanged applies.
                    this.m_checkBoxOpaque.Checked = !geoStyle.FillBackOpaque;
                    this.m_colorButtonBackColor.Enabled = geoStyle.FillBackOpaque;
                    // A NumericUpDown throws on a value outside its Minimum/Maximum; the catch
                    // only logs, so the controls after the failing line keep their old values.
                    this.m_numerivUpDownOpaqueRate.Value = geoStyle.FillOpaqueRate;
                    this.m_NumericUpDownOffsetAngle.Value = System.Convert.ToDecimal(geoStyle.FillGradientAngle);
                    this.m_numericUpDownXOffset.Value = (decimal)geoStyle.FillGradientOffsetRatioX;
                    this.m_numericUpDownYOffset.Value = (decimal)geoStyle.FillGradientOffsetRatioY;
                    if (geoStyle.FillGradientMode == FillGradientMode.None)
                    {
                        // Unchecking raises m_fillGradientCheck_CheckedChanged, which writes
                        // FillGradientMode.None again.
                        this.gradientGroup.Enabled = this.m_checkBoxFillGradient.Checked = false;
                    }
                    else
                    {
                        // Checking raises m_fillGradientCheck_CheckedChanged, which writes a mode
                        // from the combo's current index. The next line then sets the correct
                        // index; if that index changes, SelectedIndexChanged overwrites the mode,
                        // and if it doesn't, the mode written here already matches.
                        this.gradientGroup.Enabled = this.m_checkBoxFillGradient.Checked = true;
                        // Inverse of the index-plus-one mapping: mode value 3 selects list index
                        // 2.
                        this.m_ComboBoxGStyle.SelectedIndex = (int)(geoStyle.FillGradientMode - 1);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 符号线的库
        /// </summary>
        public SymbolLineLibrary SymbolLineLibrary
        {
            get
            {
                return this.m_lineLibrary;
            }
            set
            {
                this.m_lineLibrary = value;
            }
        }

        /// <summary>
        /// 获取或设置符号库
        /// </summary>
        public override SymbolLibrary SymbolLibrary
        {
            get
            {
                return base.SymbolLibrary;
            }
            set
            {
                // A library of any other type is ignored, and the previous library is kept.
                if (value is SymbolFillLibrary)
                {
                    base.SymbolLibrary = value;
                }
            }
        }

        /// <summary>
        /// 画笔大小
        /// </summary>
        protected override Point2Ds PictureSize()
        {
            // Fixed closed square with corners from (8,12) to (64,68), 56 units on each side.
            return new Point2Ds(new Point2D[] { new Point2D(8, 12), new Point2D(8, 68), new Point2D(64, 68), new Point2D(64, 12) });
        }

        /// <summary>
        /// 设置画笔大小
        /// </summary>
        /// <returns>符号画笔大小</returns>
        protected override Point2Ds SamplePictureSize()
        {
            // Closed ring inset 3 px at the top and left and 4 px at the right and bottom, with
            // the first point repeated. A 100×80 panel gives (3,3), (96,3), (96,76), (3,76),
            // (3,3).
            return new Point2Ds(new Point2D[] { new Point2D(3, 3), new Point2D(m_picturePanelPreview.Width - 4, 3), new Point2D(m_picturePanelPreview.Width - 4, m_picturePanelPreview.Height - 4), new Point2D(3, m_picturePanelPreview.Height - 4), new Point2D(3, 3) });
        }

        /// <summary>
        /// 符号的ID
        /// </summary>
        protected override int SymbolID
        {
            get
            {
                // The symbol ID the base form selects is the fill symbol, not the line or marker
                // symbol.
                return this.GeoStyle.FillSymbolID;
            }
            set
            {
                this.GeoStyle.FillSymbolID = value;
            }
        }

        /// <summary>
        /// 单击方法的实现
        /// </summary>
        private void m_lineSetbtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                SuperMap.UI.FormSymbolLine lineForm = new SuperMap.UI.FormSymbolLine();
                // The dialog receives the current style object, so it sees the fill settings as
                // well as the line settings.
                lineForm.SymbolLibrary = this.m_lineLibrary;
                lineForm.GeoStyle = this.GeoStyle;
                lineForm.ShowDialog();
                if (lineForm.DialogResult == DialogResult.OK)
                {
                    // The returned style replaces the whole style through base, so the overriding
                    // setter that refreshes the fill controls isn't run.
                    base.GeoStyle = lineForm.GeoStyle;
                    this.PicturePanel.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选择是否透明
        /// </summary>
        private void opaqueCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Checked means transparent, so the back colour can only be picked while the
                // background is opaque.
                this.m_colorButtonBackColor.Enabled = !this.m_checkBoxOpaque.Checked;
                this.GeoStyle.FillBackOpaque = !this.m_checkBoxOpaque.Checked;
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 不透明度改变值事件
        /// </summary>
        private void m_opRatenum_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The control's default range is 0 to 100 with no decimal places, so the value is
                // a whole percentage.
                this.GeoStyle.FillOpaqueRate = System.Convert.ToInt32(this.m_numerivUpDownOpaqueRate.Value);
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 渐变选择框值改变
        /// </summary>
        private void m_fillGradientCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The gradient controls are usable only while gradient fill is on.
                this.gradientGroup.Enabled = this.m_checkBoxFillGradient.Checked;
                if (!this.m_checkBoxFillGradient.Checked)
                {
                    this.GeoStyle.FillGradientMode = FillGradientMode.None;
                }
                else
                {
                    // Same index-plus-one mapping as the list built in the constructor.
                    this.GeoStyle.FillGradientMode = (FillGradientMode)(this.m_ComboBoxGStyle.SelectedIndex + 1);
                }
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 渐变方式改变事件
        /// </summary>
        private void m_gTypeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // This runs even while gradient fill is unchecked, in which case it replaces the
                // None mode with the selected style.
                this.GeoStyle.FillGradientMode = (FillGradientMode)(this.m_ComboBoxGStyle.SelectedIndex + 1);
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 渐变角度改变值事件
        /// </summary>
        private void m_gAngleNum_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The control allows 0 to 360.
                this.GeoStyle.FillGradientAngle = System.Convert.ToDouble(this.m_NumericUpDownOffsetAngle.Value);
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 渐变横向偏移比改变值事件
        /// </summary>
        private void m_gHNum_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The control has no decimal places, so the value is a whole number before it is
                // stored.
                this.GeoStyle.FillGradientOffsetRatioX = System.Convert.ToInt32(this.m_numericUpDownXOffset.Value);
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 渐变纵向偏移比改变值事件
        /// </summary>
        private void m_gVNum_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same conversion as the horizontal ratio, using the vertical control.
                this.GeoStyle.FillGradientOffsetRatioY = System.Convert.ToInt32(this.m_numericUpDownYOffset.Value);
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 前景色改变事件
        /// </summary>
        private void m_colorBtnFore_Changed(object sender, System.EventArgs e)
        {
            try
            {
                // Every handler invalidates the preview after writing its field, so the panel
                // repaints with the updated style.
                this.GeoStyle.FillForeColor = this.m_colorButtonForeColor.Color;
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 背景色改变事件
        /// </summary>
        private void m_colorBtnBack_Changed(object sender, System.EventArgs e)
        {
            try
            {
                this.GeoStyle.FillBackColor = this.m_colorButtonBackColor.Color;
                this.PicturePanel.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制填风格的图形
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="id"></param>
        internal override void DrawSystemStyleSampleSymbol(System.Drawing.Graphics graphic, int id)
        {
            try
            {
                // Everything below is in millimetres, so the pixel size of the panel is converted
                // before drawing.
                graphic.PageUnit = GraphicsUnit.Millimeter;
                // Pixels divided by DPI give inches, and 25.4 converts them to millimetres; 3 mm
                // is then taken off as a margin. For example, 120 px at 96 dpi gives 31.75, which
                // rounds to 32 and ends as 29.
                int height = Convert.ToInt32((this.m_picturePanelPreview.Height / graphic.DpiY) * 25.4) - 3;
                int width = Convert.ToInt32((this.m_picturePanelPreview.Width / graphic.DpiX) * 25.4) - 3;
                System.Drawing.Brush brush = null;
                // Integer arithmetic turns the 0–100 rate into a 0–255 alpha: a rate of 50 gives
                // 12750 / 100 = 127.
                int alpha = (255 * this.GeoStyle.FillOpaqueRate) / 100;
                Color fillColor = Color.FromArgb(alpha, this.GeoStyle.FillForeColor);
                // ID 0 is a plain fill in the foreground colour, drawn without the alpha above.
                if (id == 0)
                {
                    brush = new SolidBrush(this.GeoStyle.FillForeColor);
                    graphic.FillRectangle(brush, 1, 1, width, height);
                }
                else if(id !=1)
                {
                    // A transparent background gets alpha 0, so only the hatch lines show in the
                    // foreground colour.
                    if (!this.GeoStyle.FillBackOpaque)
                    {
                        alpha = 0;
                    }
                    Color backColor = Color.FromArgb(alpha, this.GeoStyle.FillBackColor);
                    // Hatch IDs start at 2, so ID 2 uses the first entry of m_systemRegionType.
                    brush = new HatchBrush(m_systemRegionType[id - 2], fillColor, backColor);
                    graphic.FillRectangle(brush, 1, 1, width, height);
                }
                // The border is drawn for every ID, after the fill, so it sits on top.
                DrawRegionBoundLine(graphic);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制区域边界线
        /// </summary>
        /// <param name="graphic"></param>
        internal override void DrawRegionBoundLine(Graphics graphic)
        {
            // Same pixel-to-millimetre conversion with a 3 mm margin as in
            // DrawSystemStyleSampleSymbol, so the border matches the filled rectangle.
            int height = Convert.ToInt32((this.m_picturePanelPreview.Height / graphic.DpiY) * 25.4) - 3;
            int width = Convert.ToInt32((this.m_picturePanelPreview.Width / graphic.DpiX) * 25.4) - 3;
            // IDs 1 to 4 are the built-in dash styles, drawn directly with GDI+. Any other ID,
            // including 0, is looked up in the line library.
            if (this.GeoStyle.LineSymbolID < 5 && this.GeoStyle.LineSymbolID > 0)
            {
                graphic.PageUnit = GraphicsUnit.Millimeter;
                Pen p = new Pen(this.GeoStyle.LineColor);
                // LineWidth is already in millimetres and is used directly as the pen width.
                p.Width = (float)(this.GeoStyle.LineWidth);
                // ID 1 uses the first entry of m_systemLineType.
                p.DashStyle = m_systemLineType[this.GeoStyle.LineSymbolID - 1];
                graphic.DrawRectangle(p, 1, 1, width, height);
            }
            else 
            {
                // Throws if SymbolLineLibrary was never assigned. When this is called from
                // DrawSystemStyleSampleSymbol, that exception is caught and logged there.
                Symbol symbol = m_lineLibrary.FindSymbol(this.GeoStyle.LineSymbolID);
                if (symbol != null) 
                {
                    // A library symbol is drawn along the closed ring from SamplePictureSize
                    // instead of the millimetre rectangle.
                    symbol.Draw(graphic, this.SamplePictureSize(), this.GeoStyle);
                }
            }
        }
    }
}
