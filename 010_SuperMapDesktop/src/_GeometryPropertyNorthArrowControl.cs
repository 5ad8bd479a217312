/*
 * Shows the properties of one north-arrow element on a map layout and writes the user's edits
 * straight back to it. A GeoNorthArrow comes in through ElementGeometry, and UpdataNorthArrowInfo
 * copies its style, image path, rotation, size, bounds and bound map name into the controls. Each
 * edit handler changes that geometry and then calls RefershLayoutElement, which stores it back
 * into the active layout and redraws. The m_bInited flag ties these together: while it is false,
 * the change events raised by filling the controls still update the geometry but never reach the
 * layout. The Load handler must fill the style combo and its image table before the combo can show
 * or select a style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    public partial class _GeometryPropertyNorthArrowControl : _GeometryPropertyBaseControl
    {
        /// <summary>
        /// The geometry being edited. The ElementGeometry setter disposes it when a new one is
        /// assigned, so it is treated as owned by this control.
        /// </summary>
        private GeoNorthArrow m_geoNorthArrow = null;
        /// <summary>
        /// Gate for RefershLayoutElement. It is false while the controls are being filled from a
        /// geometry, so the change handlers fired by that filling do not push half-set values to
        /// the layout.
        /// </summary>
        bool m_bInited = false;
        /// <summary>
        /// Preview image for each system style, drawn beside its name in the owner-drawn combo. It
        /// is built in the Load handler, so drawing an item before Load finds no table and the
        /// error is logged.
        /// </summary>
        private Dictionary<NorthArrowStyleType, Image> m_northArrowTypeImage;
        /// <summary>
        /// Shows an icon beside the path box when a typed image path names no existing file.
        /// </summary>
        private ErrorProvider m_filePathErrorProvider = null;
        /// <summary>
        /// The system style to return to when the user switches from a local image back to a system
        /// style. It also chooses the combo entry shown while the geometry uses a local image. It
        /// starts as the eight-direction style for a geometry that is already local when first
        /// shown.
        /// </summary>
        private NorthArrowStyleType m_oldStyleType = NorthArrowStyleType.NorthArrowEightDirection;

        /// <summary>
        /// Assigning disposes the previous arrow, keeps the new value only if it is a GeoNorthArrow
        /// (otherwise null), and refills the controls with m_bInited off.
        /// </summary>
        public override Geometry ElementGeometry
        {
            get
            {
                return m_geoNorthArrow;
            }
            set
            {
                if (null != m_geoNorthArrow)
                {
                    m_geoNorthArrow.Dispose();
                    m_geoNorthArrow = null;
                }

                // A value of any other geometry type becomes null, and UpdataNorthArrowInfo then
                // leaves the controls unchanged.
                m_geoNorthArrow = value as GeoNorthArrow;
                // The flag stays off while the controls are filled. Setting SelectedIndex, Checked
                // or Value raises handlers that would otherwise write to the layout in the middle
                // of the refresh.
                m_bInited = false;
                UpdataNorthArrowInfo(m_geoNorthArrow);
                m_bInited = true;
            }
        }

        public _GeometryPropertyNorthArrowControl()
        {
            try
            {
                InitializeComponent();
                // The designer sets the combo to OwnerDrawVariable, so its items appear only
                // through this DrawItem handler.
                this.m_comboBoxNorthArrowType.DrawItem += new DrawItemEventHandler(m_comboBoxNorthArrowType_DrawItem);
                this.Load += new EventHandler(_GeometryPropertyNorthArrowControl_Load);

                this.m_textBoxFilePath.TextChanged += new EventHandler(m_textBoxFilePath_TextChanged);
                // The open-file dialog behind the path box is limited to picture files.
                this.m_textBoxFilePath.Filter = LayoutViewResources.String_SelectPictureFilter;
                this.m_textBoxFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;

                this.m_textBoxHeight.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.NT_DOUBLE;
                // Width and height accept doubles with a floor of 0. The TextChanged handlers also
                // ignore 0, so a zero size never reaches the geometry.
                this.m_textBoxHeight.MinValue = 0;
                m_textBoxHeight.LostFocus += new EventHandler(m_textBoxHeight_LostFocus);
                m_textBoxHeight.TextChanged += new EventHandler(m_textBoxHeight_TextChanged);

                m_textBoxWidth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.NT_DOUBLE;
                m_textBoxWidth.MinValue = 0;
                m_textBoxWidth.LostFocus += new EventHandler(m_textBoxWidth_LostFocus);
                m_textBoxWidth.TextChanged += new EventHandler(m_textBoxWidth_TextChanged);

                m_filePathErrorProvider = new ErrorProvider();
            }
            catch (Exception ex)
            {
                // Any failure here is logged as a stack trace to the application output and not
                // rethrown, so the control is still created with whatever wiring completed. The
                // other methods handle errors the same way.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only text typed while the box has focus is applied. When UpdataNorthArrowInfo
                // sets Value from code, the box is not focused, so the geometry's width is not
                // written back onto itself.
                if (m_textBoxWidth.Focused && !m_textBoxWidth.Text.Equals(string.Empty))
                {
                    // Text that is not yet a number throws a FormatException, which is caught and
                    // logged. The geometry keeps its last width until the text parses again.
                    double width = Convert.ToDouble(m_textBoxWidth.Text);
                    // Zero is skipped, so typing "0.5" applies nothing at "0" and sets 0.5 once
                    // the last digit arrives.
                    if (width != 0)
                    {
                        m_geoNorthArrow.Width = width;
                        RefershLayoutElement();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rules as width: the box must have focus, the text must be non-empty and
                // parse as a number, and the value must be nonzero.
                if (m_textBoxHeight.Focused && !m_textBoxHeight.Text.Equals(string.Empty))
                {
                    double height = Convert.ToDouble(m_textBoxHeight.Text);
                    if (height != 0)
                    {
                        m_geoNorthArrow.Height = height;
                        RefershLayoutElement();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies every shown property from the arrow into the controls and looks up the name of
        /// the map the arrow is bound to. A null argument leaves the controls as they are. The
        /// combo must already hold its nine items, or setting SelectedIndex throws and the
        /// remaining fields stay unfilled. The Load handler therefore calls this again once the
        /// items exist.
        /// </summary>
        protected void UpdataNorthArrowInfo(GeoNorthArrow geoNorthArrow)
        {
            try
            {
                if (null != geoNorthArrow)
                {
                    this.m_geoNorthArrow = geoNorthArrow;
                    // For a local image, the combo is disabled but still shows the last system
                    // style, so switching back to system style shows that choice again.
                    if (m_geoNorthArrow.StyleType == NorthArrowStyleType.NorthArrowLocal)
                    {
                        m_comboBoxNorthArrowType.Enabled = false;
                        // The enum's integer value is used directly as the combo index. This works
                        // only while the style enum's order matches the item order built in Load
                        // and mapped in GetNorthArrowTypebyIndex.
                        m_comboBoxNorthArrowType.SelectedIndex = Convert.ToInt32(m_oldStyleType);
                        m_textBoxFilePath.Text = m_geoNorthArrow.ImageFile;
                        m_radioButtonLocalImage.Checked = true;
                    }
                    else
                    {
                        // Setting the index raises SelectedIndexChanged, which writes the same
                        // style back to the geometry. With m_bInited off, that write does not
                        // reach the layout.
                        m_comboBoxNorthArrowType.SelectedIndex = Convert.ToInt32(m_geoNorthArrow.StyleType);
                        m_textBoxFilePath.Enabled = false;
                        m_radioButtonNorthArrowSystemType.Checked = true;
                    }

                    // Rotation goes into a NumericUpDown whose designer range is 0 to 360 in steps
                    // of 0.1. A value outside that range throws, and the rest of the refresh is
                    // skipped.
                    m_numericUpDownRotation.Value = Convert.ToDecimal(m_geoNorthArrow.Rotation);
                    m_textBoxWidth.Value = m_geoNorthArrow.Width;
                    m_textBoxHeight.Value = m_geoNorthArrow.Height;
                    m_textBoxBottom.Value = m_geoNorthArrow.Bounds.Bottom;
                    m_textBoxLeft.Value = m_geoNorthArrow.Bounds.Left;
                    m_textBoxRight.Value = m_geoNorthArrow.Bounds.Right;
                    m_textBoxTop.Value = m_geoNorthArrow.Bounds.Top;

                    // The bound map can only be looked up in the layout that owns this panel, so
                    // the name is filled in only when that layout is the current one.
                    FormLayout activeForm = _PluginLayoutView.CurrentFormLayout;
                    if (null != activeForm && activeForm.Equals(this.FormLayout))
                    {
                        // SeekID moves the layout's element cursor to the arrow's bound map, and
                        // GetGeometry then returns that element's geometry.
                        activeForm.MapLayoutControl.MapLayout.Elements.SeekID(m_geoNorthArrow.BindingGeoMapID);
                        GeoMap geoMap = activeForm.MapLayoutControl.MapLayout.Elements.GetGeometry() as GeoMap;
                        if (null != geoMap)
                        {
                            m_textBoxMapName.Text = geoMap.MapName;
                        }

                        // The GeoMap obtained from the layout is disposed once its name has been
                        // read, because only the name is kept.
                        if (null != geoMap)
                        {
                            geoMap.Dispose();
                            geoMap = null;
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
        /// Localizes the captions, fills the combo and its image table in one order, then refreshes
        /// the controls from the current geometry. m_bInited is set after the try block, so edits
        /// go live even if part of this fails.
        /// </summary>
        private void _GeometryPropertyNorthArrowControl_Load(object sender, EventArgs e)
        {
            try
            {
                ProcessUIString();

                // The order of these nine Add calls defines the index-to-style mapping. It must
                // match GetNorthArrowTypebyIndex and the enum order that UpdataNorthArrowInfo
                // relies on.
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxFourDirection);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxEightDirection);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle);
                this.m_comboBoxNorthArrowType.Items.Add(LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle);
                m_northArrowTypeImage = new Dictionary<NorthArrowStyleType, Image>();
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowArrowWithShadow, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowArrowInsideCircle, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowArrowRightFillWithColor, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowArrowRightFillWithColorInside, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowFourDirection, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirection);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowEightDirection, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirection);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowFourDirectionWithCircle, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowEightDirectionWithCircle, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle);
                m_northArrowTypeImage.Add(NorthArrowStyleType.NorthArrowTwoArrowWithCircle, LayoutViewResources.Image_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle);
                // This second refresh is the first one that can succeed for a geometry assigned
                // before Load, because the combo now has items to select.
                UpdataNorthArrowInfo(m_geoNorthArrow);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            m_bInited = true;
        }
        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings. The bounds captions
        /// come from the shared controls resources, the others from the layout view resources.
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.m_groupBoxNorthArrowType.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_GroupBoxNorthArrowType;
                this.m_labelHeight.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_LabelNorthArrowHeight;
                this.m_labelMapName.Text = LayoutViewResources.String_Label_MapName;
                this.m_labelRotation.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_LabelNorthArrowRotation;
                this.m_labelWidth.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_LabelNorthArrowWidth;
                this.m_radioButtonLocalImage.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_RadioNorthArrowLocalImage;
                this.m_radioButtonNorthArrowSystemType.Text = LayoutViewResources.String_GeometryPropertyNorthArrowControl_RadioNorthArrowSystemType;
                this.m_groupBoxBounds.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertySpacialInfoControl_GroupBoxBounds;
                this.m_labelBottom.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelBottom;
                this.m_labelLeft.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelLeft;
                this.m_labelRight.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelRight;
                this.m_labelTop.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelTop;

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws one combo entry: it fills the background, places a square preview image at the
        /// left edge, and writes the style name in the remaining width. For a 149×32 item, the
        /// image takes 32×32 at the left and the text gets a 117×32 area, centred vertically.
        /// </summary>
        private void m_comboBoxNorthArrowType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                using (Brush brush = new SolidBrush(e.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }

                // Index -1, the closed combo with nothing selected, gets only the background fill.
                if (e.Index != -1)
                {
                    NorthArrowStyleType northArrowType = GetNorthArrowTypebyIndex(e.Index);
                    string typeName = GetNorthArrowTypeName(northArrowType);
                    // Indexing the dictionary throws KeyNotFoundException if the table has not
                    // been built yet. The outer catch logs it.
                    Image image = m_northArrowTypeImage[northArrowType];

                    Rectangle imageRect = new Rectangle();
                    imageRect.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    // Width is set from the item height so the preview stays square whatever the
                    // item width.
                    imageRect.Width = e.Bounds.Height;
                    imageRect.Height = e.Bounds.Height;

                    e.Graphics.DrawImage(image, imageRect);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;

                    using (Brush brush = new SolidBrush(e.ForeColor))
                    {
                        try
                        {
                            Rectangle textRect = new Rectangle(imageRect.Right, e.Bounds.Top, e.Bounds.Width - imageRect.Width, e.Bounds.Height);
                            e.Graphics.DrawString(typeName, e.Font, brush, textRect, stringFormat);
                        }
                        catch
                        {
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
        /// Maps a combo position to a style, following the item order added in Load. An index
        /// outside 0–8, including -1 for no selection, falls through and returns
        /// NorthArrowArrowWithShadow.
        /// </summary>
        private NorthArrowStyleType GetNorthArrowTypebyIndex(int nIndex)
        {
            NorthArrowStyleType type = NorthArrowStyleType.NorthArrowArrowWithShadow;
            try
            {
                switch (nIndex)
                {
                    case 0:
                        {
                            type = NorthArrowStyleType.NorthArrowArrowWithShadow;
                            break;
                        }
                    case 1:
                        {
                            type = NorthArrowStyleType.NorthArrowArrowInsideCircle;
                            break;
                        }
                    case 2:
                        {
                            type = NorthArrowStyleType.NorthArrowArrowRightFillWithColor;
                            break;
                        }
                    case 3:
                        {
                            type = NorthArrowStyleType.NorthArrowArrowRightFillWithColorInside;
                            break;
                        }
                    case 4:
                        {
                            type = NorthArrowStyleType.NorthArrowFourDirection;
                            break;
                        }
                    case 5:
                        {
                            type = NorthArrowStyleType.NorthArrowEightDirection;
                            break;
                        }
                    case 6:
                        {
                            type = NorthArrowStyleType.NorthArrowFourDirectionWithCircle;
                            break;
                        }
                    case 7:
                        {
                            type = NorthArrowStyleType.NorthArrowEightDirectionWithCircle;
                            break;
                        }
                    case 8:
                        {
                            type = NorthArrowStyleType.NorthArrowTwoArrowWithCircle;
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return type;
        }

        /// <summary>
        /// Returns the localized name for a system style. A style with no case here, such as
        /// NorthArrowLocal, gives an empty string.
        /// </summary>
        private string GetNorthArrowTypeName(NorthArrowStyleType type)
        {
            string strNorthArrowType = string.Empty;
            try
            {
                switch (type)
                {
                    case NorthArrowStyleType.NorthArrowArrowWithShadow:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowArrowInsideCircle:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowArrowRightFillWithColor:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowArrowRightFillWithColorInside:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowFourDirection:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxFourDirection;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowEightDirection:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxEightDirection;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowFourDirectionWithCircle:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowEightDirectionWithCircle:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle;
                            break;
                        }
                    case NorthArrowStyleType.NorthArrowTwoArrowWithCircle:
                        {
                            strNorthArrowType = LayoutViewResources.String_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strNorthArrowType;
        }

        /// <summary>
        /// Writes the edited arrow back into the layout and redraws it. It does this only after
        /// initialisation, and only when this panel's layout is the current one. SeekID positions
        /// the element cursor on the arrow's ID so that SetGeometry replaces that element and not
        /// another.
        /// </summary>
        protected void RefershLayoutElement()
        {
            try
            {
                if (m_bInited)
                {
                    FormLayout activeForm = _PluginLayoutView.CurrentFormLayout;
                    if (null != activeForm && activeForm.Equals(this.FormLayout))
                    {
                        activeForm.MapLayoutControl.MapLayout.Elements.SeekID(m_geoNorthArrow.ID);
                        activeForm.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoNorthArrow);
                        activeForm.MapLayoutControl.MapLayout.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs both when the system-style radio becomes checked and when it is cleared by checking
        /// the local-image radio. The combo's enabled state follows the radio either way.
        /// </summary>
        private void m_radioButtonSystem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonNorthArrowSystemType.Checked)
                {
                    if (null != m_filePathErrorProvider)
                    {
                        // Any missing-file icon belongs to the path box, which is no longer in use
                        // once a system style is chosen.
                        m_filePathErrorProvider.Clear();
                    }
                    // Leaving local-image mode restores the system style saved when that mode was
                    // entered.
                    if (m_geoNorthArrow.StyleType == NorthArrowStyleType.NorthArrowLocal)
                    {
                        m_geoNorthArrow.StyleType = m_oldStyleType;
                    }
                }
                m_comboBoxNorthArrowType.Enabled = m_radioButtonNorthArrowSystemType.Checked;
                RefershLayoutElement();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The geometry takes the style at the new index. When the index is -1,
        /// GetNorthArrowTypebyIndex supplies NorthArrowArrowWithShadow.
        /// </summary>
        private void m_comboBoxNorthArrowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoNorthArrow.StyleType = GetNorthArrowTypebyIndex(this.m_comboBoxNorthArrowType.SelectedIndex);
                RefershLayoutElement();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Entering local-image mode saves the current system style in m_oldStyleType and switches
        /// the geometry to NorthArrowLocal. It reuses any path already typed. Clearing this radio
        /// disables the path box but otherwise leaves the geometry alone, because the system-style
        /// handler restores the style.
        /// </summary>
        private void m_radioButtonLocalImage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonLocalImage.Checked)
                {
                    m_oldStyleType = m_geoNorthArrow.StyleType;
                    m_geoNorthArrow.StyleType = NorthArrowStyleType.NorthArrowLocal;

                    // An existing file is applied at once. A non-empty path to a missing file
                    // shows the error icon and leaves the image file unchanged. An empty box
                    // clears the icon.
                    if (System.IO.File.Exists(m_textBoxFilePath.Text))
                    {
                        m_geoNorthArrow.ImageFile = m_textBoxFilePath.Text;
                    }
                    else if(m_textBoxFilePath.Text != string.Empty)
                    {
                        m_filePathErrorProvider.SetIconAlignment(m_textBoxFilePath, ErrorIconAlignment.MiddleRight);
                        m_filePathErrorProvider.SetError(m_textBoxFilePath, LayoutViewResources.String_MapBorderFillStyle_Error_ImageFileNotExists);
                    }
                    else
                    {
                        m_filePathErrorProvider.Clear();
                    }
                    
                }
                m_textBoxFilePath.Enabled = m_radioButtonLocalImage.Checked;
                RefershLayoutElement();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies a typed or browsed path only once it names an existing file, then refreshes the
        /// layout and clears the icon. Other non-empty text marks the box with an error and changes
        /// nothing. Empty text just clears the icon.
        /// </summary>
        private void m_textBoxFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(m_textBoxFilePath.Text))
                {
                    m_geoNorthArrow.ImageFile = m_textBoxFilePath.Text;
                    RefershLayoutElement();
                    m_filePathErrorProvider.Clear();
                }
                else if (m_textBoxFilePath.Text != string.Empty)
                {
                    m_filePathErrorProvider.SetIconAlignment(m_textBoxFilePath, ErrorIconAlignment.MiddleRight);
                    m_filePathErrorProvider.SetError(m_textBoxFilePath, LayoutViewResources.String_MapBorderFillStyle_Error_ImageFileNotExists);
                }
                else
                {
                    m_filePathErrorProvider.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The decimal from the spinner is converted to double for the geometry. With one decimal
        /// place, 12.3 becomes a rotation of 12.3.
        /// </summary>
        private void m_numericUpDownRotation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_geoNorthArrow.Rotation = Convert.ToDouble(m_numericUpDownRotation.Value);
                RefershLayoutElement();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxWidth_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxHeight_LostFocus(object sender, EventArgs e)
        {
        }
    }
}
