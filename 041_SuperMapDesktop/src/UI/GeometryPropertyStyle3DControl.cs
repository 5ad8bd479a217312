/*
 * Lets the user edit the 3D display style of a Realspace feature's geometry: marker, line, fill,
 * the placemark's name text, and a picture's image file and size. All edits go to clones, never to
 * the live objects. Setting Feature3D unwraps any placemarks to reach the inner geometry, clones
 * both, then fills the widgets with m_isFillValue raised so the change handlers don't mark the
 * control dirty. Each handler writes one value into a clone and sets IsModified, which enables
 * Apply and Reset. Apply copies the clones back, calls UpdateData and raises Feature3DChanged;
 * Reset re-clones and refills. Static CommonToolkit events trigger a save prompt while edits are
 * pending, and they are unhooked on Disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 3D对象样式设置控件
	/// </summary>
	internal class GeometryPropertyStyle3DControl : UIUserControl
	{
        private System.ComponentModel.IContainer components = null;
        private ColorButton m_colorButtonMarkerColor;
        private TextBoxNumeric m_textBoxMarkerIconScale;
        private UILabel m_labelMarkerColorOpacity;
        private UILabel m_labelMarkerIconScale;
        private UILabel m_labelMarkerColor;
        private UILabel m_labelMarkerIconFile;
        private ColorButton m_colorButtonLineColor;
        private TextBoxNumeric m_textBoxLineWidth;
        private UILabel m_labelLineWidth;
        private UILabel m_labelLineColorOpacity;
        private UILabel m_labelLineColor;
        private ColorButton m_colorButtonFillColor;
        private UILabel m_labelFillColorOpacity;
        private UILabel m_labelFillColor;
        private ColorButton m_colorButtonTextStyleForeColor;
        private TextBoxNumeric m_textBoxTextStyleFontScale;
        private UILabel m_labelTextStyleOpaqueRate;
        private UILabel m_labelTextStyleFontScale;
        private UILabel m_labelTextStyleForeColor;
        private UIGroupBox m_groupBoxFill;
        private UIGroupBox m_groupBoxLine;
        private UIGroupBox m_groupBoxMarker;
        private UIButton m_buttonMarkerIconFile;
        private UIButton m_buttonClearMarkerIconFile;
        private TextBoxNumeric m_textBoxTextStyleOpaqueRate;
        private TextBoxNumeric m_textBoxMarkerColorOpacity;
        private TextBoxNumeric m_textBoxLineColorOpacity;
        private TextBoxNumeric m_textBoxFillColorOpacity;
        private UIButton m_ButtonApply;
        private UIButton m_ButtonReset;
        private UIGroupBox m_groupBoxPicture3D;
        private UITextBoxWithButton m_textBoxImageFilePath;
        private TextBoxNumeric m_numericTextBoxHeight;
        private UILabel m_labelHeight;
        private TextBoxNumeric m_numericTextBoxWidth;
        private UILabel m_uiLabelImagePath;
        private UILabel m_labelWidth;

        /// <summary>
        /// Backing field for IsEditable; it starts false, so the constructor's first assignment of
        /// true runs the setter.
        /// </summary>
        private bool m_isEditalbe;
        /// <summary>
        /// The live feature being edited, as last assigned through Feature3D.
        /// </summary>
        private SuperMap.Realspace.Feature3D m_feature3D;
        /// <summary>
        /// The innermost non-placemark geometry of the feature; its Style3D and picture fields
        /// receive the edits on Apply.
        /// </summary>
        private SuperMap.Data.Geometry3D m_geometry3D;
        /// <summary>
        /// The innermost placemark wrapping m_geometry3D, or null when the feature's geometry is
        /// not a placemark; its NameStyle is the source and target of the text settings.
        /// </summary>
        private SuperMap.Data.GeoPlacemark m_geoPlacemark;
        private bool m_isModified;
        /// <summary>
        /// Working copy that every style handler edits; it is replaced on each InitializeCloneData,
        /// so any pending edits are discarded.
        /// </summary>
        private SuperMap.Data.Geometry3D m_cloneGeometry3D;
        /// <summary>
        /// Working copy of m_geoPlacemark for the text settings; null when there is no placemark.
        /// </summary>
        private SuperMap.Data.GeoPlacemark m_clonePlacemark;
        /// <summary>
        /// Raised only while InitializeStyle3D writes values into the widgets; the text handlers
        /// and the IsModified setter do nothing while it is set.
        /// </summary>
        private bool m_isFillValue;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GeometryPropertyStyle3DControl()
        {
            // Layout must exist before any handler is attached or any limit is set on the widgets
            // below.
            InitializeComponent();
            this.Load += new EventHandler(GeometryPropertyStyle3DControl_Load);

            this.m_textBoxMarkerColorOpacity.TextChanged +=new EventHandler(m_textBoxMarkerColorOpacity_LostFocus);
            this.m_textBoxMarkerIconScale.TextChanged +=new EventHandler(m_textBoxMarkerIconScale_LostFocus);
            this.m_textBoxTextStyleOpaqueRate.TextChanged +=new EventHandler(m_textBoxTextStyleOpaqueRate_LostFocus);
            this.m_textBoxTextStyleFontScale.TextChanged +=new EventHandler(m_textBoxTextStyleFontScale_LostFocus);
            this.m_textBoxLineWidth.TextChanged +=new EventHandler(m_textBoxLineWidth_LostFocus);
            this.m_textBoxLineColorOpacity.TextChanged +=new EventHandler(m_textBoxLineColorOpacity_LostFocus);
            this.m_textBoxFillColorOpacity.TextChanged +=new EventHandler(m_textBoxFillColorOpacity_LostFocus);

            this.m_colorButtonMarkerColor.ColorChanged += new EventHandler(m_colorButtonMarkerColor_ColorChanged);
            // All four colour buttons share one drop-down-closed handler, which restores the
            // hosting drop-down's auto-close and focus.
            this.m_colorButtonMarkerColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            this.m_colorButtonTextStyleForeColor.ColorChanged += new EventHandler(m_colorButtonTextStyleForeColor_ColorChanged);
            this.m_colorButtonTextStyleForeColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            this.m_colorButtonLineColor.ColorChanged += new EventHandler(m_colorButtonLineColor_ColorChanged);
            this.m_colorButtonLineColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            this.m_colorButtonFillColor.ColorChanged += new EventHandler(m_colorButtonFillColor_ColorChanged);
            this.m_colorButtonFillColor.ColorDropDownClosed += new System.EventHandler(this.m_colorButton_ColorDropDownClosed);
            this.m_textBoxImageFilePath.TextChanged += new System.EventHandler(this.m_textBoxImageFilePath_TextChanged);
            this.m_numericTextBoxHeight.TextChanged += new System.EventHandler(this.m_numericTextBoxHeight_TextChanged);
            this.m_numericTextBoxWidth.TextChanged += new System.EventHandler(this.m_numericTextBoxWidth_TextChanged);

            // The four opacity boxes hold a transparency percentage from 0 to 100, which the
            // handlers convert to an alpha byte.
            this.m_textBoxMarkerColorOpacity.MaxValue = 100;
            this.m_textBoxMarkerColorOpacity.MinValue = 0;

            this.m_textBoxTextStyleOpaqueRate.MaxValue = 100;
            this.m_textBoxTextStyleOpaqueRate.MinValue = 0;

            this.m_textBoxLineColorOpacity.MaxValue = 100;
            this.m_textBoxLineColorOpacity.MinValue = 0;

            this.m_textBoxFillColorOpacity.MaxValue = 100;
            this.m_textBoxFillColorOpacity.MinValue = 0;

            this.m_numericTextBoxHeight.MinValue = 0;
            this.m_numericTextBoxWidth.MinValue = 0;
            // This runs after InitializeComponent, so 15 decimal digits replace the designer's 22
            // for the picture width and height boxes.
            this.m_numericTextBoxHeight.DecimalDigits = 15;
            this.m_numericTextBoxWidth.DecimalDigits = 15;

            // m_isFillValue is still false here, so this disables Apply and Reset from the start.
            // The IsEditable setter then calls SetControlStates before any geometry exists; that
            // call fails inside its own try and leaves the group boxes as designed.
            this.IsModified = false;
            this.IsEditable = true;
            // The handler named here removes the static CommonToolkit subscriptions, so the static
            // events stop holding a reference to this control once it is disposed.
            this.Disposed += new EventHandler(GeometryPropertyPlacemarkSpacialInfoControl_Disposed);

            //注册这个事件好在用户修改了属性后提示保存
            CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            // Removing before adding leaves at most one subscription of this instance's handlers
            // on each static event.
            CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);

            CommonToolkit.DockControlBarClosingEvent += new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent); ;
            CommonToolkit.PropertyControlDataChangingEvent += new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent); ;
        }

        //当控件卸载后取消公共代码的连接
        void GeometryPropertyPlacemarkSpacialInfoControl_Disposed(object sender, EventArgs e)
        {
            // Unhooking matters because both events are static: without it, a disposed control
            // would still be called and could show its prompt.
            CommonToolkit.DockControlBarClosingEvent -= new CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            CommonToolkit.PropertyControlDataChangingEvent -= new CommonToolkit.PropertyControlDataChangingEventHandler(_Toolkit_PropertyControlDataChangingEvent);
        }

        //当数据进行修改后提示用户是否保存
        void _Toolkit_PropertyControlDataChangingEvent(object sender, CommonToolkit.PropertyControlChangingEventArgs e)
        {
            // Acts only if no earlier handler has cancelled, edits are pending, and the control
            // named in the event is a GeometryPropertyFeature3DInfoControl.
            if ((e.Cancel != true) && this.IsModified && (e.Control is GeometryPropertyFeature3DInfoControl))
            {
                DialogResult dialogResult = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    // Yes writes the clones back to the live feature before the change goes ahead.
                    this.UpDate();
                    this.IsModified = false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    // No discards the pending edits by cloning the live geometry again.
                    this.InitializeCloneData();
                    this.IsModified = false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancel is handed back to the raiser through the event args; this class's own
                    // handlers also skip their prompt once it is set.
                    e.Cancel = true;
                }
            }
        }

        //当数据进行修改后提示用户是否保存
        void _Toolkit_DockControlBarClosingEvent(object sender, CommonToolkit.DockControlBarClosingEventArgs e)
        {
            // The same prompt as above, raised only when the property bar is about to close and
            // edits are pending.
            if ((e.Cancel != true) && this.IsModified && (e.Type == DockControlBarType.Type_Properties))
            {
                DialogResult dialogResult = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    // UpDate has no try, so an error raised while writing back propagates out of
                    // this handler and IsModified stays true.
                    this.UpDate();
                    this.IsModified = false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    this.InitializeCloneData();
                    this.IsModified = false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Setting Cancel leaves the edits pending, so the prompt can appear again on
                    // the next close attempt.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 装载事件
        /// </summary>
        private void GeometryPropertyStyle3DControl_Load(object sender, EventArgs e)
        {
            // Localised captions are applied on Load rather than in the constructor, replacing the
            // designer's English placeholder texts.
            this.ProcessUIString();
        }
        /// <summary>
        /// 处理界面语言文件
        /// </summary>
        private void ProcessUIString()
        {
            // A missing resource string throws, and the empty catch swallows it. The control then
            // keeps the designer text for that caption and for every later caption in this method.
            try
            {
                this.m_ButtonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
                this.m_ButtonReset.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_ReSet;

                this.m_groupBoxMarker.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_groupBoxMarker;
                this.m_labelMarkerIconFile.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelMarkerIconFile;
                this.m_buttonMarkerIconFile.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_Setting;
                this.m_buttonClearMarkerIconFile.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_buttonClearMarkerIconFile;
                this.m_labelMarkerColor.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelMarkerColor;
                this.m_labelMarkerColorOpacity.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelMarkerColorOpacity;
                this.m_labelMarkerIconScale.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelMarkerIconScale;
                this.m_labelTextStyleForeColor.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_TextStyleForeColor;
                this.m_labelTextStyleOpaqueRate.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelTextStyleOpaqueRate;
                this.m_labelTextStyleFontScale.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelTextStyleFontScale;

                this.m_groupBoxLine.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_groupBoxLine;
                this.m_labelLineColor.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_LineColor;
                this.m_labelLineColorOpacity.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelLineColorOpacity;
                this.m_labelLineWidth.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelLineWidth;

                this.m_groupBoxFill.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_groupBoxFill;
                this.m_labelFillColor.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelFillColor;
                this.m_labelFillColorOpacity.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_GeometryPropertyStyle3DControl_labelFillColorOpacity;

                this.m_groupBoxPicture3D.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_PlacemarkSpacialInfo_groupBoxPicture3D;
                this.m_labelWidth.Text =  SuperMap.Desktop.UI.Properties.ControlsResources.String_PlacemarkSpacialInfo_labelWidth;
                this.m_labelHeight.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_PlacemarkSpacialInfo_labelAltitude;
                this.m_uiLabelImagePath.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_PlacemarkSpacialInfo_Picture3D_Path;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景颜色控件值改变事件响应
        /// </summary>
        private void m_colorButtonFillColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the clone's current alpha and takes only RGB from the button, whose
                // AlphaEnabled is false. For example, with FillForeColor alpha 128 and a picked
                // red, the clone gets (128,255,0,0). The opacity box stays the only way to change
                // the alpha.
                Color lineColor = System.Drawing.Color.FromArgb(this.CloneGeometry.Style3D.FillForeColor.A, this.m_colorButtonFillColor.Color);
                if (this.CloneGeometry.Style3D.FillForeColor != lineColor)
                {
                    this.CloneGeometry.Style3D.FillForeColor = lineColor;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 边颜色控件值改变事件响应
        /// </summary>
        private void m_colorButtonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Same alpha-preserving merge as the fill colour, applied to LineColor.
                Color lineColor = System.Drawing.Color.FromArgb(this.CloneGeometry.Style3D.LineColor.A, this.m_colorButtonLineColor.Color);
                if (this.CloneGeometry.Style3D.LineColor != lineColor)
                {
                    this.CloneGeometry.Style3D.LineColor = lineColor;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本颜色控件值改变事件响应
        /// </summary>
        private void m_colorButtonTextStyleForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // If the feature has no placemark, ClonePlacemark is null; this throws and is
                // swallowed, so the text colour button has no effect.
                TextStyle textStyle = this.ClonePlacemark.NameStyle;
                // Unlike the other colour handlers, the button's colour is stored whole, without
                // keeping a separate alpha.
                if (textStyle.ForeColor != this.m_colorButtonTextStyleForeColor.Color)
                {
                    textStyle.ForeColor = this.m_colorButtonTextStyleForeColor.Color;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标记颜色控件值改变事件响应
        /// </summary>
        private void m_colorButtonMarkerColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Same alpha-preserving merge, applied to MarkerColor.
                Color markerColor = System.Drawing.Color.FromArgb(this.CloneGeometry.Style3D.MarkerColor.A, this.m_colorButtonMarkerColor.Color);
                if (this.CloneGeometry.Style3D.MarkerColor != markerColor)
                {
                    this.CloneGeometry.Style3D.MarkerColor = markerColor;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 反复调用visible=true产生气泡效果，分析原因主要是因为点击弹出颜色菜单以后，此项changing事件已执行并弹出菜单
        /// 再激活control（集成自 ToolstripControlHost），所以从close中获得焦点，导致再次打开菜单，调用自身。
        /// 解决方案，重载toolstridropdown事件，使autoClick为false。添加事件以使其处于红色控制区内时为false，离开后为true
        /// 
        /// 不集成直接用control无法激活菜单，再次打开的原因是因为hide()失去焦点，导致调用了close事件。
        /// 解决问题方案，同上。
        /// </summary>
        private void m_colorButton_ColorDropDownClosed(object sender, EventArgs e)
        {
            // Throws, and the exception is swallowed, when the control is not hosted directly in a
            // ToolStripDropDown.
            try
            {
                (this.Parent as ToolStripDropDown).AutoClose = true;
                (this.Parent as ToolStripDropDown).Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 图片路径文本改变响应事件
        /// </summary>
        private void m_textBoxImageFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // For any geometry that is not a GeoPicture3D, picture is null. The next line then
                // throws and the edit is silently dropped.
                SuperMap.Data.GeoPicture3D picture = this.CloneGeometry as SuperMap.Data.GeoPicture3D;
                // A path is accepted only once it names an existing file, so typing a path
                // character by character changes nothing until the text matches a real file.
                if ((picture.ImageFile != this.m_textBoxImageFilePath.Text) && System.IO.File.Exists(this.m_textBoxImageFilePath.Text))
                {
                    picture.ImageFile = this.m_textBoxImageFilePath.Text;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 图片的宽度文本改变响应事件
        /// </summary>
        private void m_numericTextBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Data.GeoPicture3D picture = this.CloneGeometry as SuperMap.Data.GeoPicture3D;
                // The width is compared exactly, whereas the height handler below uses a tolerance
                // through Toolkit.IsZero.
                if (picture.Width != this.m_numericTextBoxWidth.Value)
                {
                    picture.Width = this.m_numericTextBoxWidth.Value;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 图片的高度文本改变事件
        /// </summary>
        private void m_numericTextBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Toolkit.IsZero on the difference treats a value within its tolerance of the
                // stored height as unchanged, so no write happens and the control is not marked
                // modified.
                double doubleValue = this.m_numericTextBoxHeight.Value;
                SuperMap.Data.GeoPicture3D picture = this.CloneGeometry as SuperMap.Data.GeoPicture3D;
                if (!SuperMap.Data.Toolkit.IsZero(picture.Height - doubleValue))
                {
                    picture.Height = doubleValue;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 填充控件值改变事件响应
        /// </summary>
        private void m_textBoxFillColorOpacity_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Skipped while InitializeStyle3D is filling the box, so loading a feature does
                // not write back a rounded alpha.
                if (!m_isFillValue)
                {
                    // The box holds transparency, so opacity is its complement. For example, 25 in
                    // the box gives opacity 75, and the new alpha is (int)(75*255/100+0.5) =
                    // (int)191.75 = 191.
                    double opacity = 100 - Convert.ToDouble(this.m_textBoxFillColorOpacity.Text);
                    // The current alpha is turned back into a percentage for comparison. For
                    // example, alpha 255 gives 100, so typing 0 into the box makes no change.
                    if (!SuperMap.Data.Toolkit.IsZero(((double)this.CloneGeometry.Style3D.FillForeColor.A * 100 / 255) - opacity))
                    {
                        this.CloneGeometry.Style3D.FillForeColor = Color.FromArgb((int)(opacity * 255 / 100 + 0.5), this.CloneGeometry.Style3D.FillForeColor);
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 边颜色控件值改变事件响应
        /// </summary>
        private void m_textBoxLineColorOpacity_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // Same mapping as fill: 0 in the box gives opacity 100 and alpha
                    // (int)(255+0.5) = 255; 100 gives alpha 0.
                    double opacity = 100 - Convert.ToDouble(this.m_textBoxLineColorOpacity.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(((double)this.CloneGeometry.Style3D.LineColor.A * 100 / 255) - opacity))
                    {
                        this.CloneGeometry.Style3D.LineColor = Color.FromArgb((int)(opacity * 255 / 100 + 0.5), this.CloneGeometry.Style3D.LineColor);
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 边宽值改变事件响应
        /// </summary>
        private void m_textBoxLineWidth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // The width is taken as typed, with no range set on this box in the
                    // constructor; an empty box fails to parse and is ignored.
                    double width = Convert.ToDouble(this.m_textBoxLineWidth.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(this.CloneGeometry.Style3D.LineWidth - width))
                    {
                        this.CloneGeometry.Style3D.LineWidth = width;
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本放大比例控件控件值改变事件响应
        /// </summary>
        private void m_textBoxTextStyleFontScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // Reached only when a placemark exists; otherwise ClonePlacemark is null and
                    // the exception is swallowed.
                    TextStyle textStyle = this.ClonePlacemark.NameStyle;
                    double fontScale = Convert.ToDouble(this.m_textBoxTextStyleFontScale.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(textStyle.FontScale - fontScale))
                    {
                        textStyle.FontScale = fontScale;
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本透明度控件控件值改变事件响应
        /// </summary>
        private void m_textBoxTextStyleOpaqueRate_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    TextStyle textStyle = this.ClonePlacemark.NameStyle;
                    // The text opacity is kept as a 0–100 rate and the box shows its complement.
                    // No byte conversion happens here, unlike the colour opacities.
                    double opaqueRate = 100 - Convert.ToDouble(this.m_textBoxTextStyleOpaqueRate.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(textStyle.OpaqueRate - opaqueRate))
                    {
                        // The cast truncates the value. For example, 12.7 in the box gives 87.3,
                        // which is stored as 87, while the IsZero check above compared it against
                        // 87.3.
                        textStyle.OpaqueRate = (int)opaqueRate;
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标记放大比例控件值改变事件响应
        /// </summary>
        private void m_textBoxMarkerIconScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // The marker scale is stored as typed, with the same IsZero tolerance check as
                    // the other numeric fields.
                    double scale = Convert.ToDouble(this.m_textBoxMarkerIconScale.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(this.CloneGeometry.Style3D.MarkerScale - scale))
                    {
                        this.CloneGeometry.Style3D.MarkerScale = scale;
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标记透明度值改变事件响应
        /// </summary>
        private void m_textBoxMarkerColorOpacity_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_isFillValue)
                {
                    // Same transparency-to-alpha mapping as fill. For example, 50 in the box gives
                    // opacity 50, and alpha (int)(127.5+0.5) = 128.
                    double opacity = 100 - Convert.ToDouble(this.m_textBoxMarkerColorOpacity.Text);
                    if (!SuperMap.Data.Toolkit.IsZero(((double)this.CloneGeometry.Style3D.MarkerColor.A * 100 / 255) - opacity))
                    {
                        this.CloneGeometry.Style3D.MarkerColor = Color.FromArgb((int)(opacity * 255 / 100 + 0.5), this.CloneGeometry.Style3D.MarkerColor);
                        this.IsModified = true;
                    }
                }
            }
            catch
            {
            }
        }

        #region 属性
        /// <summary>
        /// 获取或设置属性编辑器的属性是否可以进行编辑
        /// </summary>
        internal bool IsEditable
        {
            get
            {
                return this.m_isEditalbe;
            }
            set
            {
                // Acts only on a real change. It re-evaluates which group boxes are enabled, then
                // enables Apply and Reset only when editing is allowed and edits are pending.
                if (this.m_isEditalbe != value)
                {
                    this.m_isEditalbe = value;
                    this.SetControlStates();
                    if (value)
                    {
                        this.m_ButtonReset.Enabled = this.IsModified;
                        this.m_ButtonApply.Enabled = this.IsModified;
                    }
                    else
                    {
                        this.m_ButtonReset.Enabled = false;
                        this.m_ButtonApply.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置用于属性编辑对象
        /// </summary>
        public SuperMap.Realspace.Feature3D Feature3D
        {
            get
            {
                return this.m_feature3D;
            }
            set
            {
                try
                {
                    // Every exception in this setter is swallowed. If the feature is null, the
                    // field is still assigned but the clones and widgets are not refreshed.
                    this.m_feature3D = value;
                    this.m_geoPlacemark = null;
                    this.m_geometry3D = this.m_feature3D.Geometry;
                    // Unwraps nested placemarks. For Placemark(Placemark(GeoPoint3D)),
                    // m_geoPlacemark ends as the inner placemark and m_geometry3D as the point. If
                    // an inner geometry is not a Geometry3D, the cast yields null and the cloning
                    // below fails.
                    while (this.m_geometry3D is SuperMap.Data.GeoPlacemark)
                    {
                        this.m_geoPlacemark = this.m_geometry3D as SuperMap.Data.GeoPlacemark;
                        this.m_geometry3D = (this.m_geometry3D as SuperMap.Data.GeoPlacemark).Geometry as SuperMap.Data.Geometry3D;
                    }
                    // Cloning must come first, because InitializeStyle3D and SetControlStates read
                    // only the clones.
                    this.InitializeCloneData();
                    this.InitializeStyle3D();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 当用户修改之后刷新显示给用户看
        /// </summary>
        private void UpDate()
        {
            // Writes back a Clone() of the edited style rather than the clone's own Style3D
            // object. There is no try here, so failures reach the Apply or prompt caller.
            this.m_geometry3D.Style3D = this.CloneGeometry.Style3D.Clone();
            SuperMap.Data.GeoPicture3D picture = this.m_geometry3D as SuperMap.Data.GeoPicture3D;
            SuperMap.Data.GeoPicture3D clonePicture = this.CloneGeometry as SuperMap.Data.GeoPicture3D;
            // Picture fields are copied only when both the live geometry and its clone are
            // GeoPicture3D.
            if ((picture != null) && (clonePicture != null))
            {
                picture.ImageFile = clonePicture.ImageFile;
                picture.Width = clonePicture.Width;
                picture.Height = clonePicture.Height;
            }
            // The name style is written back only when the feature was wrapped in a placemark.
            if (this.m_geoPlacemark != null)
            {
                this.m_geoPlacemark.NameStyle = this.ClonePlacemark.NameStyle;
            }

            (this.Feature3D as SuperMap.Realspace.Feature3D).UpdateData();
            // Raised only after UpdateData, so subscribers see the committed feature rather than
            // the clone.
            if (Feature3DChanged != null)
            {
                Feature3DChanged(this, new KMLFeature3DChangedEventArgs(this.m_feature3D));
            }
        }

        /// <summary>
        /// 返回或设置是否进行修改后的数据源
        /// </summary>
        private bool IsModified
        {
            get
            {
                return this.m_isModified;
            }
            set
            {
                // While widgets are being filled, every assignment is ignored, including
                // assignments of false. This keeps programmatic value changes from enabling Apply
                // and Reset.
                if (!m_isFillValue)
                {
                    this.m_isModified = value;
                    this.m_ButtonApply.Enabled = value;
                    this.m_ButtonReset.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 初始化克隆体数据
        /// </summary>
        private void InitializeCloneData()
        {
            // The placemark clone is null when the feature has no placemark; callers check
            // ClonePlacemark before touching text styles.
            this.ClonePlacemark = this.m_geoPlacemark == null ? null : this.m_geoPlacemark.Clone() as SuperMap.Data.GeoPlacemark;
            this.CloneGeometry = this.m_geometry3D.Clone() as SuperMap.Data.Geometry3D;
        }

        /// <summary>
        /// 返回或设置克隆体
        /// </summary>
        private SuperMap.Data.Geometry3D CloneGeometry
        {
            get
            {
                return this.m_cloneGeometry3D;
            }
            set
            {
                this.m_cloneGeometry3D = value;
            }
        }

        /// <summary>
        /// 返回或设置克隆的位置点
        /// </summary>
        private SuperMap.Data.GeoPlacemark ClonePlacemark
        {
            get
            {
                return this.m_clonePlacemark;
            }
            set
            {
                this.m_clonePlacemark = value;
            }
        }

        /// <summary>
        /// 初始化界面样式到控件
        /// </summary>
        private void InitializeStyle3D()
        {

            // Raised before any widget is written, because each write fires TextChanged or
            // ColorChanged on that widget.
            this.m_isFillValue = true;
            try
            {
                this.SetControlStates();
                // Alpha is shown as a transparency percentage. For example, alpha 191 gives
                // (int)(74.9+0.5) = 75, so the box shows 25, matching the handler's round trip.
                this.m_textBoxMarkerColorOpacity.Value = 100 - (int)((double)this.CloneGeometry.Style3D.MarkerColor.A * 100 / 255 + 0.5);
                this.m_textBoxMarkerIconScale.Value = this.CloneGeometry.Style3D.MarkerScale;
                // Without a placemark, the three text widgets keep whatever values they held
                // before.
                if (this.ClonePlacemark != null)
                {
                    TextStyle textStyle = this.ClonePlacemark.NameStyle;
                    this.m_textBoxTextStyleOpaqueRate.Value = 100 - textStyle.OpaqueRate;
                    this.m_textBoxTextStyleFontScale.Value = textStyle.FontScale;
                    this.m_colorButtonTextStyleForeColor.Color = textStyle.ForeColor;
                }
       
                this.m_textBoxLineWidth.Value = this.CloneGeometry.Style3D.LineWidth;
                this.m_textBoxLineColorOpacity.Value = 100 - (int)((double)this.CloneGeometry.Style3D.LineColor.A * 100 / 255 + 0.5);
                this.m_textBoxFillColorOpacity.Value = 100 - (int)((double)this.CloneGeometry.Style3D.FillForeColor.A * 100 / 255 + 0.5);

                // The ColorChanged handlers have no fill guard, but any write they make here
                // leaves IsModified untouched because the flag is raised.
                this.m_colorButtonMarkerColor.Color = this.CloneGeometry.Style3D.MarkerColor;
                this.m_colorButtonLineColor.Color = this.CloneGeometry.Style3D.LineColor;
                this.m_colorButtonFillColor.Color = this.CloneGeometry.Style3D.FillForeColor;

                // For non-picture geometry, the cast on the next line yields null and the
                // exception ends filling here. The image path, width and height then keep their
                // previous values.
                this.m_groupBoxPicture3D.Enabled = this.IsEditable;
                this.m_textBoxImageFilePath.Text = (this.CloneGeometry as SuperMap.Data.GeoPicture3D).ImageFile;
                this.m_numericTextBoxHeight.Value = (this.CloneGeometry as SuperMap.Data.GeoPicture3D).Height;
                this.m_numericTextBoxWidth.Value = (this.CloneGeometry as SuperMap.Data.GeoPicture3D).Width;
            }
            catch
            {
            }
            // This runs after the catch, so the flag is always cleared even if filling stopped
            // partway.
            this.m_isFillValue = false;
        }
        #endregion

        /// <summary>
        /// 标记符号点击事件响应
        /// </summary>
        private void m_buttonMarkerIconFile_Click(object sender, EventArgs e)
        {
            // Pre-selects the current marker file only if it exists on disk, and marks the control
            // modified only when a different file is chosen.
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneMarkerIconFileFilter;
                openFileDlg.Title = SuperMap.Desktop.UI.Properties.ControlsResources.String_OpenSceneMarkerIconFileTitle;
                if (System.IO.File.Exists(this.CloneGeometry.Style3D.MarkerFile))
                {
                    openFileDlg.FileName = this.CloneGeometry.Style3D.MarkerFile;
                }
                if ((openFileDlg.ShowDialog() == DialogResult.OK) && (this.CloneGeometry.Style3D.MarkerFile != openFileDlg.FileName))
                {
                    this.CloneGeometry.Style3D.MarkerFile = openFileDlg.FileName;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 顶部纹理图片点击事件响应
        /// </summary>
        private void m_buttonTopTextureFile_Click(object sender, EventArgs e)
        {
            // Picks one image file for the clone's TopTextureFile, with the same existence
            // pre-selection and change check as the marker file.
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Title = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneImage;
                openFileDlg.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneScreenPictureFileFilter;
                if (System.IO.File.Exists(this.CloneGeometry.Style3D.TopTextureFile))
                {
                    openFileDlg.FileName = this.CloneGeometry.Style3D.TopTextureFile;
                }
                if ((openFileDlg.ShowDialog() == DialogResult.OK) && (this.CloneGeometry.Style3D.TopTextureFile != openFileDlg.FileName))
                {
                    this.CloneGeometry.Style3D.TopTextureFile = openFileDlg.FileName;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 侧部纹理图片点击事件响应
        /// </summary>
        private void m_buttonSideTextureFiles_Click(object sender, EventArgs e)
        {
            // Multiselect lets one dialog choose several side textures; the chosen list replaces
            // the whole array.
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Title = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneImage;
                openFileDlg.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_SceneScreenPictureFileFilter;
                openFileDlg.Multiselect = true;
                // The length check prevents indexing an empty array; only the first existing file
                // is pre-selected.
                if ((this.CloneGeometry.Style3D.SideTextureFiles.Length > 0) && System.IO.File.Exists(this.CloneGeometry.Style3D.SideTextureFiles[0]))
                {
                    openFileDlg.FileName = this.CloneGeometry.Style3D.SideTextureFiles[0];
                }
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // Any OK result marks the control modified, even if the same files were chosen
                    // again.
                    this.CloneGeometry.Style3D.SideTextureFiles = openFileDlg.FileNames;
                    this.IsModified = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置控件的状态
        /// </summary>
        private void SetControlStates()
        {
            try
            {
                // Reads AltitudeMode from the live geometry but the type from the clone. With
                // Absolute mode, a point enables only the marker box, a line only the line box,
                // and a region both line and fill. A model enables none, a picture enables fill
                // plus the picture box, and any other geometry enables all three style boxes.
                if (this.m_geometry3D.Style3D.AltitudeMode == SuperMap.Data.AltitudeMode.Absolute)
                {
                    if (this.CloneGeometry is SuperMap.Data.GeoPoint3D)
                    {
                        this.m_groupBoxMarker.Enabled = true;
                        this.m_groupBoxLine.Enabled = false;
                        this.m_groupBoxFill.Enabled = false;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoLine3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = false;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoRegion3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = true;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoModel)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = false;
                        this.m_groupBoxFill.Enabled = false;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoPicture3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = false;
                        this.m_groupBoxFill.Enabled = true;
                        this.m_colorButtonFillColor.Enabled = true;
                        this.m_textBoxFillColorOpacity.Enabled = true;
                        this.m_groupBoxPicture3D.Enabled = true;
                    }
                    else
                    {
                        this.m_groupBoxMarker.Enabled = true;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = true;
                    }
                }
                else
                {
                    // In other modes, a point also enables the line box and a line also enables
                    // the fill box. A picture enables only fill here and leaves the picture box as
                    // InitializeStyle3D set it.
                    if (this.CloneGeometry is SuperMap.Data.GeoPoint3D)
                    {
                        this.m_groupBoxMarker.Enabled = true;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = false;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoLine3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = true;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoRegion3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = true;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoModel)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = false;
                        this.m_groupBoxFill.Enabled = false;
                    }
                    else if (this.CloneGeometry is SuperMap.Data.GeoPicture3D)
                    {
                        this.m_groupBoxMarker.Enabled = false;
                        this.m_groupBoxLine.Enabled = false;
                        this.m_groupBoxFill.Enabled = true;
                        this.m_colorButtonFillColor.Enabled = true;
                        this.m_textBoxFillColorOpacity.Enabled = true;
                    }
                    else
                    {
                        this.m_groupBoxMarker.Enabled = true;
                        this.m_groupBoxLine.Enabled = true;
                        this.m_groupBoxFill.Enabled = true;
                    }
                }

                // Read-only mode overrides every case above, but only for the three style group
                // boxes.
                if (!IsEditable)
                {
                    this.m_groupBoxMarker.Enabled = false;
                    this.m_groupBoxLine.Enabled = false;
                    this.m_groupBoxFill.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除标记符号事件响应
        /// </summary>
        private void m_buttonClearMarkerIconFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing always marks the control modified, even when no marker file was set.
                this.CloneGeometry.Style3D.MarkerFile = "";
                this.IsModified = true;
            }
            catch
            {
            }
        }

        #region 事件

        /// <summary>
        /// 当编辑器对象状态发生改变时产生该事件
        /// </summary>
        public event KMLFeature3DChangedEventHandler Feature3DChanged;
        #endregion

        /// <summary>
        /// IsModified is cleared only if UpDate returns normally, so a failed write leaves Apply
        /// enabled.
        /// </summary>
        private void m_ButtonApply_Click(object sender, EventArgs e)
        {
            this.UpDate();
            this.IsModified = false;
        }

        private void m_ButtonReset_Click(object sender, EventArgs e)
        {
            // The clones are rebuilt first, then the widgets are refilled under the fill guard,
            // and only then are Apply and Reset disabled. Setting IsModified during the refill
            // would be ignored.
            this.InitializeCloneData();
            this.InitializeStyle3D();
            this.IsModified = false;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the four group boxes plus Apply and Reset, and wires only the
        /// button clicks; the colour and text change handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelMarkerColorOpacity = new UILabel();
            this.m_labelMarkerIconScale = new UILabel();
            this.m_labelMarkerColor = new UILabel();
            this.m_labelMarkerIconFile = new UILabel();
            this.m_labelLineWidth = new UILabel();
            this.m_labelLineColorOpacity = new UILabel();
            this.m_labelLineColor = new UILabel();
            this.m_labelFillColorOpacity = new UILabel();
            this.m_labelFillColor = new UILabel();
            this.m_labelTextStyleOpaqueRate = new UILabel();
            this.m_labelTextStyleFontScale = new UILabel();
            this.m_labelTextStyleForeColor = new UILabel();
            this.m_groupBoxFill = new UIGroupBox();
            this.m_textBoxFillColorOpacity = new TextBoxNumeric();
            this.m_colorButtonFillColor = new ColorButton();
            this.m_groupBoxLine = new UIGroupBox();
            this.m_textBoxLineColorOpacity = new TextBoxNumeric();
            this.m_textBoxLineWidth = new TextBoxNumeric();
            this.m_colorButtonLineColor = new ColorButton();
            this.m_groupBoxMarker = new UIGroupBox();
            this.m_textBoxMarkerColorOpacity = new TextBoxNumeric();
            this.m_textBoxTextStyleOpaqueRate = new TextBoxNumeric();
            this.m_buttonClearMarkerIconFile = new UIButton();
            this.m_buttonMarkerIconFile = new UIButton();
            this.m_colorButtonTextStyleForeColor = new ColorButton();
            this.m_textBoxTextStyleFontScale = new TextBoxNumeric();
            this.m_textBoxMarkerIconScale = new TextBoxNumeric();
            this.m_colorButtonMarkerColor = new ColorButton();
            this.m_ButtonApply = new UIButton();
            this.m_ButtonReset = new UIButton();
            this.m_groupBoxPicture3D = new UIGroupBox();
            this.m_textBoxImageFilePath = new UITextBoxWithButton();
            this.m_numericTextBoxHeight = new TextBoxNumeric();
            this.m_labelHeight = new UILabel();
            this.m_numericTextBoxWidth = new TextBoxNumeric();
            this.m_uiLabelImagePath = new UILabel();
            this.m_labelWidth = new UILabel();
            this.m_groupBoxFill.SuspendLayout();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxMarker.SuspendLayout();
            this.m_groupBoxPicture3D.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelMarkerColorOpacity
            // 
            this.m_labelMarkerColorOpacity.AutoSize = true;
            this.m_labelMarkerColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColorOpacity.Location = new System.Drawing.Point(6, 81);
            this.m_labelMarkerColorOpacity.Name = "m_labelMarkerColorOpacity";
            this.m_labelMarkerColorOpacity.Size = new System.Drawing.Size(89, 12);
            this.m_labelMarkerColorOpacity.TabIndex = 5;
            this.m_labelMarkerColorOpacity.Text = "MarkerOpacity:";
            // 
            // m_labelMarkerIconScale
            // 
            this.m_labelMarkerIconScale.AutoSize = true;
            this.m_labelMarkerIconScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerIconScale.Location = new System.Drawing.Point(6, 108);
            this.m_labelMarkerIconScale.Name = "m_labelMarkerIconScale";
            this.m_labelMarkerIconScale.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerIconScale.TabIndex = 7;
            this.m_labelMarkerIconScale.Text = "MarkerScale:";
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(6, 54);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 3;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // m_labelMarkerIconFile
            // 
            this.m_labelMarkerIconFile.AutoSize = true;
            this.m_labelMarkerIconFile.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerIconFile.Location = new System.Drawing.Point(6, 25);
            this.m_labelMarkerIconFile.Name = "m_labelMarkerIconFile";
            this.m_labelMarkerIconFile.Size = new System.Drawing.Size(71, 12);
            this.m_labelMarkerIconFile.TabIndex = 0;
            this.m_labelMarkerIconFile.Text = "MarkerFile:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(6, 80);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 4;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_labelLineColorOpacity
            // 
            this.m_labelLineColorOpacity.AutoSize = true;
            this.m_labelLineColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColorOpacity.Location = new System.Drawing.Point(6, 54);
            this.m_labelLineColorOpacity.Name = "m_labelLineColorOpacity";
            this.m_labelLineColorOpacity.Size = new System.Drawing.Size(107, 12);
            this.m_labelLineColorOpacity.TabIndex = 2;
            this.m_labelLineColorOpacity.Text = "LineColorOpacity:";
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColor.Location = new System.Drawing.Point(6, 25);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 0;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelFillColorOpacity
            // 
            this.m_labelFillColorOpacity.AutoSize = true;
            this.m_labelFillColorOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillColorOpacity.Location = new System.Drawing.Point(6, 51);
            this.m_labelFillColorOpacity.Name = "m_labelFillColorOpacity";
            this.m_labelFillColorOpacity.Size = new System.Drawing.Size(107, 12);
            this.m_labelFillColorOpacity.TabIndex = 2;
            this.m_labelFillColorOpacity.Text = "FillColorOpacity:";
            // 
            // m_labelFillColor
            // 
            this.m_labelFillColor.AutoSize = true;
            this.m_labelFillColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillColor.Location = new System.Drawing.Point(6, 25);
            this.m_labelFillColor.Name = "m_labelFillColor";
            this.m_labelFillColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelFillColor.TabIndex = 0;
            this.m_labelFillColor.Text = "FillColor:";
            // 
            // m_labelTextStyleOpaqueRate
            // 
            this.m_labelTextStyleOpaqueRate.AutoSize = true;
            this.m_labelTextStyleOpaqueRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleOpaqueRate.Location = new System.Drawing.Point(6, 165);
            this.m_labelTextStyleOpaqueRate.Name = "m_labelTextStyleOpaqueRate";
            this.m_labelTextStyleOpaqueRate.Size = new System.Drawing.Size(95, 12);
            this.m_labelTextStyleOpaqueRate.TabIndex = 11;
            this.m_labelTextStyleOpaqueRate.Text = "TextOpaqueRate:";
            // 
            // m_labelTextStyleFontScale
            // 
            this.m_labelTextStyleFontScale.AutoSize = true;
            this.m_labelTextStyleFontScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleFontScale.Location = new System.Drawing.Point(6, 191);
            this.m_labelTextStyleFontScale.Name = "m_labelTextStyleFontScale";
            this.m_labelTextStyleFontScale.Size = new System.Drawing.Size(65, 12);
            this.m_labelTextStyleFontScale.TabIndex = 13;
            this.m_labelTextStyleFontScale.Text = "FontScale:";
            // 
            // m_labelTextStyleForeColor
            // 
            this.m_labelTextStyleForeColor.AutoSize = true;
            this.m_labelTextStyleForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyleForeColor.Location = new System.Drawing.Point(6, 137);
            this.m_labelTextStyleForeColor.Name = "m_labelTextStyleForeColor";
            this.m_labelTextStyleForeColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelTextStyleForeColor.TabIndex = 9;
            this.m_labelTextStyleForeColor.Text = "TextForeColor:";
            // 
            // m_groupBoxFill
            // 
            this.m_groupBoxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFill.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFill.Controls.Add(this.m_textBoxFillColorOpacity);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillColor);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillColorOpacity);
            this.m_groupBoxFill.Controls.Add(this.m_colorButtonFillColor);
            this.m_groupBoxFill.Location = new System.Drawing.Point(246, 114);
            this.m_groupBoxFill.Name = "m_groupBoxFill";
            this.m_groupBoxFill.Size = new System.Drawing.Size(248, 105);
            this.m_groupBoxFill.TabIndex = 2;
            this.m_groupBoxFill.TabStop = false;
            this.m_groupBoxFill.Text = "Fill";
            // 
            // m_textBoxFillColorOpacity
            // 
            this.m_textBoxFillColorOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFillColorOpacity.DecimalDigits = 22;
            this.m_textBoxFillColorOpacity.Location = new System.Drawing.Point(116, 49);
            this.m_textBoxFillColorOpacity.Name = "m_textBoxFillColorOpacity";
            this.m_textBoxFillColorOpacity.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxFillColorOpacity.TabIndex = 3;
            this.m_textBoxFillColorOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFillColorOpacity.Value = 0D;
            // 
            // m_colorButtonFillColor
            // 
            this.m_colorButtonFillColor.AlphaEnabled = false;
            this.m_colorButtonFillColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonFillColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonFillColor.Location = new System.Drawing.Point(116, 20);
            this.m_colorButtonFillColor.Name = "m_colorButtonFillColor";
            this.m_colorButtonFillColor.ShowOtherColor = false;
            this.m_colorButtonFillColor.Size = new System.Drawing.Size(126, 23);
            this.m_colorButtonFillColor.TabIndex = 1;
            this.m_colorButtonFillColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_textBoxLineColorOpacity);
            this.m_groupBoxLine.Controls.Add(this.m_textBoxLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColorOpacity);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_colorButtonLineColor);
            this.m_groupBoxLine.Location = new System.Drawing.Point(246, 3);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(248, 105);
            this.m_groupBoxLine.TabIndex = 1;
            this.m_groupBoxLine.TabStop = false;
            this.m_groupBoxLine.Text = "Line";
            // 
            // m_textBoxLineColorOpacity
            // 
            this.m_textBoxLineColorOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineColorOpacity.DecimalDigits = 22;
            this.m_textBoxLineColorOpacity.Location = new System.Drawing.Point(116, 49);
            this.m_textBoxLineColorOpacity.Name = "m_textBoxLineColorOpacity";
            this.m_textBoxLineColorOpacity.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxLineColorOpacity.TabIndex = 3;
            this.m_textBoxLineColorOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLineColorOpacity.Value = 0D;
            // 
            // m_textBoxLineWidth
            // 
            this.m_textBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLineWidth.DecimalDigits = 22;
            this.m_textBoxLineWidth.Location = new System.Drawing.Point(116, 76);
            this.m_textBoxLineWidth.Name = "m_textBoxLineWidth";
            this.m_textBoxLineWidth.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxLineWidth.TabIndex = 5;
            this.m_textBoxLineWidth.Text = "";
            this.m_textBoxLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLineWidth.Value = 0D;
            // 
            // m_colorButtonLineColor
            // 
            this.m_colorButtonLineColor.AlphaEnabled = false;
            this.m_colorButtonLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonLineColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonLineColor.Location = new System.Drawing.Point(116, 20);
            this.m_colorButtonLineColor.Name = "m_colorButtonLineColor";
            this.m_colorButtonLineColor.ShowOtherColor = false;
            this.m_colorButtonLineColor.Size = new System.Drawing.Size(126, 23);
            this.m_colorButtonLineColor.TabIndex = 1;
            this.m_colorButtonLineColor.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxMarker
            // 
            this.m_groupBoxMarker.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxMarkerColorOpacity);
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxTextStyleOpaqueRate);
            this.m_groupBoxMarker.Controls.Add(this.m_buttonClearMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_buttonMarkerIconFile);
            this.m_groupBoxMarker.Controls.Add(this.m_colorButtonTextStyleForeColor);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColor);
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxTextStyleFontScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerIconScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleOpaqueRate);
            this.m_groupBoxMarker.Controls.Add(this.m_labelMarkerColorOpacity);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleFontScale);
            this.m_groupBoxMarker.Controls.Add(this.m_labelTextStyleForeColor);
            this.m_groupBoxMarker.Controls.Add(this.m_textBoxMarkerIconScale);
            this.m_groupBoxMarker.Controls.Add(this.m_colorButtonMarkerColor);
            this.m_groupBoxMarker.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxMarker.Name = "m_groupBoxMarker";
            this.m_groupBoxMarker.Size = new System.Drawing.Size(237, 216);
            this.m_groupBoxMarker.TabIndex = 0;
            this.m_groupBoxMarker.TabStop = false;
            this.m_groupBoxMarker.Text = "Marker";
            // 
            // m_textBoxMarkerColorOpacity
            // 
            this.m_textBoxMarkerColorOpacity.DecimalDigits = 22;
            this.m_textBoxMarkerColorOpacity.Location = new System.Drawing.Point(115, 78);
            this.m_textBoxMarkerColorOpacity.Name = "m_textBoxMarkerColorOpacity";
            this.m_textBoxMarkerColorOpacity.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxMarkerColorOpacity.TabIndex = 6;
            this.m_textBoxMarkerColorOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMarkerColorOpacity.Value = 0D;
            // 
            // m_textBoxTextStyleOpaqueRate
            // 
            this.m_textBoxTextStyleOpaqueRate.DecimalDigits = 22;
            this.m_textBoxTextStyleOpaqueRate.Location = new System.Drawing.Point(115, 161);
            this.m_textBoxTextStyleOpaqueRate.Name = "m_textBoxTextStyleOpaqueRate";
            this.m_textBoxTextStyleOpaqueRate.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxTextStyleOpaqueRate.TabIndex = 12;
            this.m_textBoxTextStyleOpaqueRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTextStyleOpaqueRate.Value = 0D;
            // 
            // m_buttonClearMarkerIconFile
            // 
            this.m_buttonClearMarkerIconFile.Location = new System.Drawing.Point(174, 20);
            this.m_buttonClearMarkerIconFile.Name = "m_buttonClearMarkerIconFile";
            this.m_buttonClearMarkerIconFile.Size = new System.Drawing.Size(55, 23);
            this.m_buttonClearMarkerIconFile.TabIndex = 2;
            this.m_buttonClearMarkerIconFile.Text = "Clear";
            this.m_buttonClearMarkerIconFile.UseVisualStyleBackColor = true;
            this.m_buttonClearMarkerIconFile.Click += new System.EventHandler(this.m_buttonClearMarkerIconFile_Click);
            // 
            // m_buttonMarkerIconFile
            // 
            this.m_buttonMarkerIconFile.Location = new System.Drawing.Point(115, 20);
            this.m_buttonMarkerIconFile.Name = "m_buttonMarkerIconFile";
            this.m_buttonMarkerIconFile.Size = new System.Drawing.Size(56, 23);
            this.m_buttonMarkerIconFile.TabIndex = 1;
            this.m_buttonMarkerIconFile.Text = "Set...";
            this.m_buttonMarkerIconFile.UseVisualStyleBackColor = true;
            this.m_buttonMarkerIconFile.Click += new System.EventHandler(this.m_buttonMarkerIconFile_Click);
            // 
            // m_colorButtonTextStyleForeColor
            // 
            this.m_colorButtonTextStyleForeColor.AlphaEnabled = false;
            this.m_colorButtonTextStyleForeColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonTextStyleForeColor.Location = new System.Drawing.Point(115, 132);
            this.m_colorButtonTextStyleForeColor.Name = "m_colorButtonTextStyleForeColor";
            this.m_colorButtonTextStyleForeColor.ShowOtherColor = false;
            this.m_colorButtonTextStyleForeColor.Size = new System.Drawing.Size(114, 23);
            this.m_colorButtonTextStyleForeColor.TabIndex = 10;
            this.m_colorButtonTextStyleForeColor.UseVisualStyleBackColor = true;
            // 
            // m_textBoxTextStyleFontScale
            // 
            this.m_textBoxTextStyleFontScale.DecimalDigits = 22;
            this.m_textBoxTextStyleFontScale.Location = new System.Drawing.Point(115, 188);
            this.m_textBoxTextStyleFontScale.Name = "m_textBoxTextStyleFontScale";
            this.m_textBoxTextStyleFontScale.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxTextStyleFontScale.TabIndex = 14;
            this.m_textBoxTextStyleFontScale.Text = "";
            this.m_textBoxTextStyleFontScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTextStyleFontScale.Value = 0D;
            // 
            // m_textBoxMarkerIconScale
            // 
            this.m_textBoxMarkerIconScale.DecimalDigits = 22;
            this.m_textBoxMarkerIconScale.Location = new System.Drawing.Point(115, 105);
            this.m_textBoxMarkerIconScale.Name = "m_textBoxMarkerIconScale";
            this.m_textBoxMarkerIconScale.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxMarkerIconScale.TabIndex = 8;
            this.m_textBoxMarkerIconScale.Text = "";
            this.m_textBoxMarkerIconScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMarkerIconScale.Value = 0D;
            // 
            // m_colorButtonMarkerColor
            // 
            this.m_colorButtonMarkerColor.AlphaEnabled = false;
            this.m_colorButtonMarkerColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonMarkerColor.Location = new System.Drawing.Point(115, 49);
            this.m_colorButtonMarkerColor.Name = "m_colorButtonMarkerColor";
            this.m_colorButtonMarkerColor.ShowOtherColor = false;
            this.m_colorButtonMarkerColor.Size = new System.Drawing.Size(114, 23);
            this.m_colorButtonMarkerColor.TabIndex = 4;
            this.m_colorButtonMarkerColor.UseVisualStyleBackColor = true;
            // 
            // m_ButtonApply
            // 
            this.m_ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonApply.Location = new System.Drawing.Point(420, 332);
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonApply.TabIndex = 4;
            this.m_ButtonApply.Text = "Apply";
            this.m_ButtonApply.UseVisualStyleBackColor = true;
            this.m_ButtonApply.Click += new System.EventHandler(this.m_ButtonApply_Click);
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonReset.Location = new System.Drawing.Point(339, 332);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonReset.TabIndex = 3;
            this.m_ButtonReset.Text = "Reset";
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            this.m_ButtonReset.Click += new System.EventHandler(this.m_ButtonReset_Click);
            // 
            // m_groupBoxPicture3D
            // 
            this.m_groupBoxPicture3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPicture3D.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPicture3D.Controls.Add(this.m_textBoxImageFilePath);
            this.m_groupBoxPicture3D.Controls.Add(this.m_numericTextBoxHeight);
            this.m_groupBoxPicture3D.Controls.Add(this.m_labelHeight);
            this.m_groupBoxPicture3D.Controls.Add(this.m_numericTextBoxWidth);
            this.m_groupBoxPicture3D.Controls.Add(this.m_uiLabelImagePath);
            this.m_groupBoxPicture3D.Controls.Add(this.m_labelWidth);
            this.m_groupBoxPicture3D.Location = new System.Drawing.Point(3, 225);
            this.m_groupBoxPicture3D.Name = "m_groupBoxPicture3D";
            this.m_groupBoxPicture3D.Size = new System.Drawing.Size(491, 102);
            this.m_groupBoxPicture3D.TabIndex = 5;
            this.m_groupBoxPicture3D.TabStop = false;
            this.m_groupBoxPicture3D.Text = "Picture3D";
            // 
            // m_textBoxImageFilePath
            // 
            this.m_textBoxImageFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxImageFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxImageFilePath.Description = "";
            this.m_textBoxImageFilePath.FileDialogType = FileDialogType.Open;
            this.m_textBoxImageFilePath.Filter = "";
            this.m_textBoxImageFilePath.InitialDirectory = null;
            this.m_textBoxImageFilePath.Location = new System.Drawing.Point(96, 20);
            this.m_textBoxImageFilePath.MultiSelect = false;
            this.m_textBoxImageFilePath.Name = "m_textBoxImageFilePath";
            this.m_textBoxImageFilePath.Size = new System.Drawing.Size(389, 21);
            this.m_textBoxImageFilePath.TabIndex = 9;
            this.m_textBoxImageFilePath.Title = "";
            // 
            // m_numericTextBoxHeight
            // 
            this.m_numericTextBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxHeight.DecimalDigits = 22;
            this.m_numericTextBoxHeight.Location = new System.Drawing.Point(96, 74);
            this.m_numericTextBoxHeight.Name = "m_numericTextBoxHeight";
            this.m_numericTextBoxHeight.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxHeight.Size = new System.Drawing.Size(386, 21);
            this.m_numericTextBoxHeight.TabIndex = 3;
            this.m_numericTextBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxHeight.Value = 0D;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 74);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 2;
            this.m_labelHeight.Text = "height:";
            // 
            // m_numericTextBoxWidth
            // 
            this.m_numericTextBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxWidth.DecimalDigits = 22;
            this.m_numericTextBoxWidth.Location = new System.Drawing.Point(96, 47);
            this.m_numericTextBoxWidth.Name = "m_numericTextBoxWidth";
            this.m_numericTextBoxWidth.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxWidth.Size = new System.Drawing.Size(386, 21);
            this.m_numericTextBoxWidth.TabIndex = 1;
            this.m_numericTextBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxWidth.Value = 0D;
            // 
            // m_uiLabelImagePath
            // 
            this.m_uiLabelImagePath.AutoSize = true;
            this.m_uiLabelImagePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelImagePath.Location = new System.Drawing.Point(6, 20);
            this.m_uiLabelImagePath.Name = "m_uiLabelImagePath";
            this.m_uiLabelImagePath.Size = new System.Drawing.Size(41, 12);
            this.m_uiLabelImagePath.TabIndex = 0;
            this.m_uiLabelImagePath.Text = "width:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(6, 47);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 0;
            this.m_labelWidth.Text = "width:";
            // 
            // GeometryPropertyStyle3DControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxPicture3D);
            this.Controls.Add(this.m_ButtonApply);
            this.Controls.Add(this.m_ButtonReset);
            this.Controls.Add(this.m_groupBoxMarker);
            this.Controls.Add(this.m_groupBoxLine);
            this.Controls.Add(this.m_groupBoxFill);
            this.Name = "GeometryPropertyStyle3DControl";
            this.Size = new System.Drawing.Size(498, 358);
            this.m_groupBoxFill.ResumeLayout(false);
            this.m_groupBoxFill.PerformLayout();
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxMarker.ResumeLayout(false);
            this.m_groupBoxMarker.PerformLayout();
            this.m_groupBoxPicture3D.ResumeLayout(false);
            this.m_groupBoxPicture3D.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
