/*
 * Binds a layout map-scale element (GeoMapScale) to a panel of WinForms editors and writes each
 * user edit straight back into the map layout. Assigning ElementGeometry takes ownership of the
 * scale object and loads its values into the controls. While it loads, m_bInited is false, so
 * RefershLayoutElement does not write back. Each editor's handler then changes one property on the
 * held object, calls RefershLayoutElement to seek the element by ID, replace it and redraw the
 * layout, and, where the size can change, copies the new bounds width into the read-only width
 * box. Every failure is caught and its stack trace sent to the application output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class _GeometryPropertyScaleControl : _GeometryPropertyBaseControl
    {
        /// <summary>
        /// The scale element being edited; this control disposes it when it is replaced or when the
        /// control is disposed.
        /// </summary>
        private GeoMapScale m_geoMapScale;
        /// <summary>
        /// Write-back gate for RefershLayoutElement: false only while UpdataMapScaleInfo is filling
        /// the controls from a newly assigned scale.
        /// </summary>
        private bool m_bInited = false;
        /// <summary>
        /// Preview images for the owner-drawn type list, keyed by scale type; null until the Load
        /// handler builds it.
        /// </summary>
        private Dictionary<GeoMapScaleType, Image> m_geoMapScaleTypeImage;

        public override Geometry ElementGeometry
        {
            get
            {
                return this.m_geoMapScale;
            }
            // The previous scale is disposed before the new one is stored, so the caller hands
            // over ownership and must not use the old object afterwards. A value that is not a
            // GeoMapScale becomes null, and UpdataMapScaleInfo then leaves the controls unchanged.
            set
            {
                if (this.m_geoMapScale != null)
                {
                    this.m_geoMapScale.Dispose();
                    this.m_geoMapScale = null;
                }
                this.m_geoMapScale = value as GeoMapScale;
                // The flag is cleared around the load so that any handler fired by setting control
                // values cannot push half-loaded values back into the layout.
                this.m_bInited = false;
                this.UpdataMapScaleInfo(this.m_geoMapScale);
                this.m_bInited = true;
            }
        }

        #region 事件

        private void m_textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused check limits the update to typing by the user, so setting Value from
                // UpdataMapScaleInfo does not rewrite Height; an empty box is skipped so that
                // clearing the field mid-edit is not treated as input.
                if (this.m_textBoxHeight.Focused && this.m_textBoxHeight.Text != string.Empty)
                {
                    // Text that does not parse, such as a lone "-", throws FormatException, which
                    // the catch below logs; typing "2.5" instead sets Height to 2.5 and redraws
                    // the layout.
                    double value = double.Parse(this.m_textBoxHeight.Text);
                    // Zero is skipped, so the scale never gets a height of 0 from this box; the
                    // box's MinValue of 0 rules out negatives.
                    if (value != 0)
                    {
                        this.m_geoMapScale.Height = value;
                        this.RefershLayoutElement();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GeometryPropertyScaleControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the designer's placeholder label text with strings from the resources.
                this.ProcessUIString();

                // These images are looked up by scale type when the type list is drawn, so all
                // nine types must have an entry or DrawItem throws KeyNotFoundException for the
                // missing one.
                this.m_geoMapScaleTypeImage = new Dictionary<GeoMapScaleType, Image>();
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Barrier, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.GreatWall, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Grid, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.LineCrossRailway, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Railway, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.RailwayMidSplit, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Rular, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Sawtooth, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth);
                this.m_geoMapScaleTypeImage.Add(GeoMapScaleType.Text, (Image)LayoutViewResources.Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText);

                // Only the display names go into the list; the unit handler maps the selected name
                // back to a Unit through GetDistanceUnitType, and UpdataMapScaleInfo picks an item
                // by name through GetDistanceUnitName, so both must use this same name table.
                foreach (KeyValuePair<Unit, string> item in CommonToolkit.UnitWrap.DistanceUnitNames)
                {
                    this.m_comboBoxUnit.Items.Add(item.Value);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// dispose事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GeometryPropertyScaleControl_Disposed(object sender, EventArgs e)
        {
            // The scale is disposed here as well as in the ElementGeometry setter, covering the
            // object that is still held when the control is closed.
            if (this.m_geoMapScale != null)
            {
                this.m_geoMapScale.Dispose();
            }
        }

        #endregion 事件

        public _GeometryPropertyScaleControl()
        {
            // Must come first, because the controls wired up below are created inside
            // InitializeComponent.
            InitializeComponent();

            this.Load += new EventHandler(_GeometryPropertyScaleControl_Load);
            this.Disposed += new EventHandler(_GeometryPropertyScaleControl_Disposed);
            this.m_buttonFont.Click += new EventHandler(m_buttonFont_Click);
            this.m_buttonFont.DropDown += new EventHandler(m_buttonFont_DropDown);
            // The type combo is owner-drawn (DrawMode OwnerDrawVariable), so this handler is the
            // only thing that paints its items.
            this.m_comboBoxMapScaleType.DrawItem += new DrawItemEventHandler(this.m_comboBoxMapScaleType_DrawItem);
            // The height box accepts doubles and rejects values below 0; the width box it pairs
            // with is read-only and only shows computed bounds.
            this.m_textBoxHeight.ValueType = UI.TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxHeight.MinValue = 0;
            this.m_textBoxHeight.KeyPress += new KeyPressEventHandler(m_textBoxHeight_KeyPress);
            this.m_textBoxHeight.LostFocus += new EventHandler(m_textBoxHeight_LostFocus);
            this.m_textBoxHeight.TextChanged += new EventHandler(m_textBoxHeight_TextChanged);
            // Items are added in a fixed order that GetMapScaleTypeByIndex mirrors case by case;
            // reordering these lines without changing that switch would make a selection set the
            // wrong type.
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway);
            this.m_comboBoxMapScaleType.Items.Add(LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth);
        }
        

        /// <summary>
        /// Errors from a missing resource string are logged, and later labels keep their designer
        /// text.
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.m_buttonFont.Text = LayoutViewResources.String_CustomizeButtonDropdownText;
                this.m_labelLeftDivisionCount.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelLeftDivisionCount;
                this.m_labelMapName.Text = LayoutViewResources.String_Label_MapName;
                this.m_labelScaleType.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelMapScaleType;
                this.m_labelScaleFont.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelScaleFont;
                this.m_labelScaleHeight.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelScaleHeight;
                this.m_labelScaleUnit.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelScaleUnit;
                this.m_labelScaleWidth.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelScaleWidth;
                this.m_labelSegmentCount.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelSegmentCount;
                this.m_labelSegmentWidth.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelSegmentWidth;
                this.m_labelLeftBottom.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelLeftBottom;
                this.m_labelLeftBottomX.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelLeftBottomX;
                this.m_labelLeftBottomY.Text = LayoutViewResources.String_GeometryPropertyScaleControl_LabelLeftBottomY;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据专题信息更新ui
        /// </summary>
        /// <param name="geoMapScale"></param>
        protected void UpdataMapScaleInfo(GeoMapScale geoMapScale)
        {
            try
            {
                if (geoMapScale != null)
                {
                    // The list index is taken directly from the enum's integer value, so this
                    // works only while each type's numeric value equals its position in the list
                    // the constructor builds.
                    this.m_comboBoxMapScaleType.SelectedIndex = Convert.ToInt32(geoMapScale.ScaleType);
                    // On a DropDownList combo, setting Text selects the item with that name; a
                    // name not in the list leaves the selection as it was.
                    this.m_comboBoxUnit.Text = CommonToolkit.UnitWrap.GetDistanceUnitName(geoMapScale.ScaleUnit);
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and
                    // Maximum (2 to 20 here), so a count such as 25 is silently skipped and the
                    // box keeps its previous value.
                    try
                    {
                        this.m_numericUpDownSegmentCount.Value = Convert.ToDecimal(geoMapScale.SegmentCount);
                    }
                    catch { }
                    // This box keeps the NumericUpDown default range of 0 to 100 and has no inner
                    // try, so an out-of-range count jumps to the outer catch and the width, height
                    // and position boxes below are not updated.
                    this.m_numericUpDownLeftDivisionCount.Value = geoMapScale.LeftDivisionCount;
                    this.m_textBoxWidth.Value = geoMapScale.Width;
                    this.m_textBoxHeight.Value = geoMapScale.Height;
                    this.m_textBoxLeftBottomX.Value = geoMapScale.LeftBottom.X;
                    this.m_textBoxLeftBottomY.Value = geoMapScale.LeftBottom.Y;

                    // The map name and segment length are only loaded when this control belongs to
                    // the layout window that is currently active.
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    if (formLayout != null && formLayout.Equals(this.FormLayout))
                    {
                        // SeekID moves the layout element cursor to the map the scale is bound to,
                        // and GetGeometry then returns that map element, which is disposed here
                        // once its name has been read.
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(geoMapScale.BindingGeoMapID);
                        GeoMap geoMap = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry() as GeoMap;
                        if (geoMap != null)
                        {
                            this.m_textBoxMapName.Text = geoMap.MapName;
                            geoMap.Dispose();
                        }
                        // Convert.ToDecimal throws on NaN, infinities or values beyond decimal
                        // range, and Value throws outside the control's range; either way the
                        // segment box keeps its old value.
                        try
                        {
                            this.m_numericUpDownSegmentWidth.Value = Convert.ToDecimal(geoMapScale.SegmentLength);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 比例尺图比例尺类型控制

        /// <summary>
        /// 重绘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxMapScaleType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // The background is filled first so that a selected or highlighted item gets the
                // system highlight colour behind its image.
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
                // Index is -1 when the combo draws its edit area with nothing selected, so only
                // the background is painted.
                if (e.Index != -1)
                {
                    GeoMapScaleType geoMapScaleType = this.GetMapScaleTypeByIndex(e.Index);
                    string itemGeoMapScaleText = this.GetGeoMapScaleTypeName(geoMapScaleType);
                    // Throws NullReferenceException if an item is drawn before Load has built the
                    // table; the catch logs it and the item stays blank.
                    Image image = this.m_geoMapScaleTypeImage[geoMapScaleType];
                    Rectangle col;

                    col = new Rectangle();
                    col.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    // The preview is drawn 128 pixels wide at the item's left edge and as tall as
                    // the item (24 pixels from ItemHeight), so a combo narrower than 128 pixels
                    // clips the image.
                    col.Width = 128;
                    col.Height = e.Bounds.Height;

                    e.Graphics.DrawImage(image, col);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将比例尺对象写回布局并刷新。
        /// </summary>
        protected void RefershLayoutElement()
        {
            try
            {
                // Skipped while the flag is false, which is the case during the ElementGeometry
                // load and before any scale has been assigned.
                if (this.m_bInited)
                {
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    // Changes are applied only when this control's layout window is the current
                    // one, so edits never land in a different layout that happens to contain an
                    // element with the same ID.
                    if (formLayout != null && formLayout.Equals(this.FormLayout))
                    {
                        // SeekID positions the element cursor on the scale by its ID, and
                        // SetGeometry replaces that element's geometry with the edited object; the
                        // order matters because SetGeometry acts on the current cursor position.
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(this.m_geoMapScale.ID);
                        formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(this.m_geoMapScale);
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
        /// 根据下拉框索引获取GeoMapScaleType
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private GeoMapScaleType GetMapScaleTypeByIndex(int nIndex)
        {
            // An index outside 0 to 8, such as -1 when nothing is selected, falls through the
            // switch and returns Text.
            GeoMapScaleType geoMapScaleType = GeoMapScaleType.Text;
            try
            {
                switch (nIndex)
                {
                    case 0:
                        geoMapScaleType = GeoMapScaleType.Text;
                        break;
                    case 1:
                        geoMapScaleType = GeoMapScaleType.Grid;
                        break;
                    case 2:
                        geoMapScaleType = GeoMapScaleType.Railway;
                        break;
                    case 3:
                        geoMapScaleType = GeoMapScaleType.RailwayMidSplit;
                        break;
                    case 4:
                        geoMapScaleType = GeoMapScaleType.Rular;
                        break;
                    case 5:
                        geoMapScaleType = GeoMapScaleType.Barrier;
                        break;
                    case 6:
                        geoMapScaleType = GeoMapScaleType.GreatWall;
                        break;
                    case 7:
                        geoMapScaleType = GeoMapScaleType.LineCrossRailway;
                        break;
                    case 8:
                        geoMapScaleType = GeoMapScaleType.Sawtooth;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoMapScaleType;
        }

        /// <summary>
        /// 根据GeoMapScaleType获取其对应的语言包字符串
        /// </summary>
        /// <param name="geoMapScaleType"></param>
        /// <returns></returns>
        private string GetGeoMapScaleTypeName(GeoMapScaleType geoMapScaleType)
        {
            // An enum value with no case here returns an empty string.
            string geoMapScaleTypeName = string.Empty;
            try
            {
                switch (geoMapScaleType)
                {
                    case GeoMapScaleType.Barrier:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier;
                        break;
                    case GeoMapScaleType.GreatWall:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall;
                        break;
                    case GeoMapScaleType.Grid:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid;
                        break;
                    case GeoMapScaleType.LineCrossRailway:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway;
                        break;
                    case GeoMapScaleType.Railway:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway;
                        break;
                    case GeoMapScaleType.RailwayMidSplit:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit;
                        break;
                    case GeoMapScaleType.Rular:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular;
                        break;
                    case GeoMapScaleType.Sawtooth:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth;
                        break;
                    case GeoMapScaleType.Text:
                        geoMapScaleTypeName = LayoutViewResources.String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoMapScaleTypeName;
        }

        #endregion 比例尺图比例尺类型控制

        private void m_textBoxHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void m_textBoxHeight_LostFocus(object sender, EventArgs e)
        {
        }

        #region 文本事件

        private void m_comboBoxMapScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focused distinguishes a user pick from the programmatic SelectedIndex set in
                // UpdataMapScaleInfo, which must not be written back.
                if (this.m_comboBoxMapScaleType.Focused)
                {
                    this.m_geoMapScale.ScaleType = GetMapScaleTypeByIndex(this.m_comboBoxMapScaleType.SelectedIndex);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxUnit.Focused)
                {
                    // The display name is mapped back to a Unit through the same table that filled
                    // the list.
                    this.m_geoMapScale.ScaleUnit = CommonToolkit.UnitWrap.GetDistanceUnitType(this.m_comboBoxUnit.Text);
                    this.RefershLayoutElement();
                    // After the unit changes, the segment length is read back from the scale so
                    // the box shows the value now stored on the scale; a value the box cannot hold
                    // is skipped and the old number stays.
                    try
                    {
                        this.m_numericUpDownSegmentWidth.Value = Convert.ToDecimal(this.m_geoMapScale.SegmentLength);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownSegmentCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // ValueChanged fires on every spin click, so the scale is updated live while
                // focused; programmatic sets are ignored here.
                if (this.m_numericUpDownSegmentCount.Focused)
                {
                    this.m_geoMapScale.SegmentCount = Convert.ToInt32(this.m_numericUpDownSegmentCount.Value);
                    this.RefershLayoutElement();
                    // Width is read from the redrawn element's bounds, so it reflects the new
                    // segment count; for example going from 2 to 4 segments shows the bounds width
                    // the layout gives the 4-segment scale.
                    this.m_textBoxWidth.Value = this.m_geoMapScale.Bounds.Width;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the box's value on leaving it, which also covers a number typed into the text
        /// part that has not yet raised ValueChanged; the scale then gets the same value set again.
        /// </summary>
        private void m_numericUpDownSegmentCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_geoMapScale.SegmentCount = Convert.ToInt32(this.m_numericUpDownSegmentCount.Value);
                this.RefershLayoutElement();
                this.m_textBoxWidth.Value = this.m_geoMapScale.Bounds.Width;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownSegmentWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericUpDownSegmentWidth.Focused)
                {
                    // The decimal value (3 decimal places) is converted to double for the scale,
                    // so 1.250 becomes 1.25.
                    this.m_geoMapScale.SegmentLength = Convert.ToDouble(this.m_numericUpDownSegmentWidth.Value);
                    this.RefershLayoutElement();
                    this.m_textBoxWidth.Value = this.m_geoMapScale.Bounds.Width;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the typed length when focus leaves, mirroring the segment count handler, and
        /// refreshes the displayed width from the new bounds.
        /// </summary>
        private void m_numericUpDownSegmentWidth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_geoMapScale.SegmentLength = Convert.ToDouble(this.m_numericUpDownSegmentWidth.Value);
                this.RefershLayoutElement();
                this.m_textBoxWidth.Value = this.m_geoMapScale.Bounds.Width;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownLeftDivisionCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The left division count does not update the width box, since only segment count
                // and length handlers read back the bounds.
                if (this.m_numericUpDownLeftDivisionCount.Focused)
                {
                    this.m_geoMapScale.LeftDivisionCount = Convert.ToInt32(this.m_numericUpDownLeftDivisionCount.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies any typed value on leaving the box, the same as the other numeric editors.
        /// </summary>
        private void m_numericUpDownLeftDivisionCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_geoMapScale.LeftDivisionCount = Convert.ToInt32(this.m_numericUpDownLeftDivisionCount.Value);
                this.RefershLayoutElement();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        /// <summary>
        /// 显示文本风格控件
        /// </summary>
        private void m_buttonFont_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the button as dropped down before the picker opens; dropDown_Closed resets
                // it when the picker goes away.
                this.m_buttonFont.IsDropDown = true;
                this.ShowFontStyleControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 下拉框被弹出
        /// </summary>
        private void m_buttonFont_DropDown(object sender, EventArgs e)
        {
            try
            {
                this.ShowFontStyleControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ShowFontStyleControl()
        {
            try
            {
                // A new picker is built on each open and closes by itself when it loses focus
                // (AutoClose).
                UI.TextStylePickerDropDown textStylePickerDropDown = new UI.TextStylePickerDropDown();

                textStylePickerDropDown.TextStylePicker.IsFixedSizeEnable = false;
                // The picker edits a clone, so the scale's style only changes when
                // TextStyleChanged fires and the handler assigns the new style.
                textStylePickerDropDown.TextStyle = this.m_geoMapScale.TextStyle.Clone();
                // Reads the current layout window directly, so this throws into the catch below
                // when no layout window is active.
                textStylePickerDropDown.TextStylePicker.MapObject = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                // 这里不使用主题模版的功能
                textStylePickerDropDown.TextStylePicker.BelongTheme = false;
                textStylePickerDropDown.TextStyleChanged += new UI.TextStyleChangedEventHandler(dropDown_GraphTextStyleChanged);
                textStylePickerDropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
                textStylePickerDropDown.AutoClose = true;
                // The point (0, button height) is the button's bottom-left corner in its own
                // coordinates; for a 23-pixel-high button that is (0, 23), converted to screen
                // coordinates so the picker opens just below the button.
                Point point = new Point(0, this.m_buttonFont.Size.Height);
                point = this.m_buttonFont.PointToScreen(point);
                textStylePickerDropDown.Show(point);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// textstyle控件样式修改了
        /// </summary>
        private void dropDown_GraphTextStyleChanged(object sender, UI.TextStyleChangedEventArgs e)
        {
            try
            {
                // Each style change from the picker is applied and redrawn at once; any exception
                // here is dropped without logging.
                this.m_geoMapScale.TextStyle = e.TextStyle;
                this.RefershLayoutElement();
            }
            catch
            {
            }
        }


        /// <summary>
        /// 关闭时
        /// </summary>
        private void dropDown_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clears the drop-down state set in the click handler so the button draws as
                // closed again.
                this.m_buttonFont.IsDropDown = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
