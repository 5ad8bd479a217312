/*
 * A Windows Forms control that edits how a map element's border or its corners are filled: with
 * nothing, with up to two characters of text in a chosen style, or with an image file. Assigning
 * FillObject picks which group of MapBorder properties is edited, the Fill ones for the border or
 * the CornerFill ones for corners, and FillInfo then copies their current values into the
 * controls. Each control's event handler writes its change straight back to m_geoMap.MapBorder and
 * calls RefershLayoutElement, which pushes the changed GeoMap into the current layout and redraws
 * it. The m_bInited flag is cleared while FillInfo fills the controls, so the handlers it triggers
 * do not redraw the layout.
 */
using System;
using System.ComponentModel;
using System.Text;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图图廓的填充设置控件
    /// 支持：无填充、图片填充、文字填充
    /// </summary>
    public class _MapBorderFillStyle : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Map element whose MapBorder every handler edits in place. It is null until FillObject is
        /// assigned, so a handler that runs before then throws and lands in its catch block.
        /// </summary>
        private GeoMap m_geoMap;
        /// <summary>
        /// Decides, in every read and write, whether the border properties (Type_Border, the
        /// default) or the corner properties (Type_Corner) of MapBorder are used.
        /// </summary>
        private FillType m_fillType = FillType.Type_Border;
        /// <summary>
        /// False before the first FillObject assignment and while FillInfo is loading values.
        /// RefershLayoutElement does nothing while it is false.
        /// </summary>
        private bool m_bInited = false;

        // 图像文件路径的错误提示控件
        private ErrorProvider m_filePathErrorProvider;

        /// <summary>
        /// Write-only entry point. A null value is ignored; otherwise the fill type and map are
        /// taken from it and the controls are refilled.
        /// </summary>
        public FillObj FillObject
        {
            set
            {
                if (value != null)
                {
                    this.m_fillType = value.FillType;
                    this.m_geoMap = value.GeoMap;
                    // Cleared around FillInfo because setting the radio buttons, combo box and
                    // text boxes there raises their change handlers. Those handlers still write
                    // the same values back to MapBorder, but they skip the layout refresh.
                    m_bInited = false;
                    FillInfo();
                    m_bInited = true;
                }
            }
        }

        /// <summary>
        /// The designer code does not wire the load event, the path box events or the style
        /// drop-down, so they are hooked here. The error provider that flags a missing image file
        /// is also created here.
        /// </summary>
        public _MapBorderFillStyle()
        {
            InitializeComponent();
            this.Load += new EventHandler(_MapBorderFillStyle_Load);
            m_textBoxImageFilePath.TextChanged += new EventHandler(m_textBoxFilePath_TextChanged);
            m_textBoxImageFilePath.ButtonClick += new EventHandler(m_textBoxFilePath_PathSelect);
            // Set after InitializeComponent so that the resource filter replaces the empty filter
            // the designer assigns.
            this.m_textBoxImageFilePath.Filter = LayoutViewResources.String_SelectPictureFilter;
            this.m_textBoxImageFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_buttonTextStyle.DropDown += new EventHandler(m_buttonTextStyle_DropDown);
            m_filePathErrorProvider = new ErrorProvider();
        }

        /// <summary>
        /// Applies the localized captions when the control loads. Any exception is written to the
        /// application output as a stack trace instead of propagating.
        /// </summary>
        private void _MapBorderFillStyle_Load(object sender, EventArgs e)
        {
            try
            {
                ProcessUIString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Public Method

        /// <summary>
        /// Carries the two values FillObject needs: which part of the border to edit, and the map
        /// element that owns it.
        /// </summary>
        public class FillObj
        {
            private FillType m_fillType;
            private GeoMap m_geoMap;

            public FillType FillType
            {
                get
                {
                    return m_fillType;
                }
                set
                {
                    m_fillType = value;
                }
            }

            public GeoMap GeoMap
            {
                get
                {
                    return m_geoMap;
                }
                set
                {
                    m_geoMap = value;
                }
            }
        }

        /// <summary>
        /// 读取图廓信息，并呈现到各个用户控件上。
        /// </summary>
        private void FillInfo()
        {
            try
            {
                // Border mode. The list holds two entries, outer then inner, and the selected
                // index is the numeric value of FillDirection. m_comboBoxType_SelectedIndexChanged
                // maps index 0 back to Outer and index 1 to Inner.
                if (m_fillType == FillType.Type_Border)
                {
                    m_labelFillDirection.Text = LayoutViewResources.String_MapBorderFillStyle_LabelBorderTypeDirection;
                    m_comboBoxFillDirection.Items.Clear();
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxFillDirectionTypeOuter);
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxFillDirectionTypeInner);
                    m_comboBoxFillDirection.SelectedIndex = System.Convert.ToInt32(m_geoMap.MapBorder.FillDirection);
                    // Setting the path text here raises m_textBoxFilePath_TextChanged. That
                    // handler writes the path back only if the file exists; otherwise it shows the
                    // error icon.
                    m_textBoxTextContent.Text = m_geoMap.MapBorder.FillText;
                    m_textBoxImageFilePath.Text = m_geoMap.MapBorder.FillImageFile;
                    // One radio button is checked to match the stored fill type. If the type is
                    // none of the three listed, the buttons keep their previous state.
                    if (m_geoMap.MapBorder.FillType == GeoMapBorderFillType.None)
                    {
                        m_radioButtonFillNone.Checked = true;
                        m_radioButtonFillText.Checked = false;
                        m_radioButtonFillPicture.Checked = false;
                    }
                    else if (m_geoMap.MapBorder.FillType == GeoMapBorderFillType.Text)
                    {
                        m_radioButtonFillNone.Checked = false;
                        m_radioButtonFillText.Checked = true;
                        m_radioButtonFillPicture.Checked = false;
                    }
                    else if (m_geoMap.MapBorder.FillType == GeoMapBorderFillType.Image)
                    {
                        m_radioButtonFillNone.Checked = false;
                        m_radioButtonFillText.Checked = false;
                        m_radioButtonFillPicture.Checked = true;
                    }
                }
                else if (m_fillType == FillType.Type_Corner)
                {
                    // Corner mode lists four start corners in the order LeftBottom, LeftTop,
                    // RightBottom, RightTop. This order matches indices 0 to 3 in the change
                    // handler.
                    m_labelFillDirection.Text = LayoutViewResources.String_MapBorderFillStyle_LabelCornerTypeDirection;
                    m_comboBoxFillDirection.Items.Clear();
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftBottom);
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftTop);
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightBottom);
                    m_comboBoxFillDirection.Items.Add(LayoutViewResources.String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightTop);
                    // LeftBottom and LeftTop are mapped to indices 0 and 1 explicitly. Any other
                    // start mode uses its numeric enum value as the index.
                    if (m_geoMap.MapBorder.CornerFillStartMode == CornerFillStartMode.LeftBottom)
                    {
                        m_comboBoxFillDirection.SelectedIndex = 0;
                    }
                    else if (m_geoMap.MapBorder.CornerFillStartMode == CornerFillStartMode.LeftTop)
                    {
                        m_comboBoxFillDirection.SelectedIndex = 1;
                    }
                    else
                    {
                        m_comboBoxFillDirection.SelectedIndex = System.Convert.ToInt32(m_geoMap.MapBorder.CornerFillStartMode);
                    }

                    // Text, image path and fill type come from the corner properties here, in the
                    // same way the border branch uses the border properties.
                    m_textBoxTextContent.Text = m_geoMap.MapBorder.CornerFillText;
                    m_textBoxImageFilePath.Text = m_geoMap.MapBorder.CornerFillImageFile;
                    if (m_geoMap.MapBorder.CornerFillType == GeoMapBorderFillType.None)
                    {
                        m_radioButtonFillNone.Checked = true;
                        m_radioButtonFillText.Checked = false;
                        m_radioButtonFillPicture.Checked = false;
                    }
                    else if (m_geoMap.MapBorder.CornerFillType == GeoMapBorderFillType.Text)
                    {
                        m_radioButtonFillNone.Checked = false;
                        m_radioButtonFillText.Checked = true;
                        m_radioButtonFillPicture.Checked = false;
                    }
                    else if (m_geoMap.MapBorder.CornerFillType == GeoMapBorderFillType.Image)
                    {
                        m_radioButtonFillNone.Checked = false;
                        m_radioButtonFillText.Checked = false;
                        m_radioButtonFillPicture.Checked = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion


        #region Private Method

        /// <summary>
        /// Selects which MapBorder property group the control edits. The value stays fixed until
        /// FillObject is assigned again.
        /// </summary>
        public enum FillType
        {
            /// <summary>
            /// 边框填充
            /// </summary>
            Type_Border = 0,
            /// <summary>
            /// 角落填充
            /// </summary>
            Type_Corner = 1
        }

        /// <summary>
        /// Fills every caption from LayoutViewResources. The direction label gets the border
        /// wording here; FillInfo switches it to the corner wording in corner mode.
        /// </summary>
        private void ProcessUIString()
        {
            m_buttonTextStyle.Text = LayoutViewResources.String_CustomizeButtonDropdownText;
            this.m_groupBoxFillSetting.Text = LayoutViewResources.String_MapBorderFillStyle_GroupBoxFillSetting;
            this.m_labelImageFilePath.Text = LayoutViewResources.String_MapBorderFillStyle_LabelImageFilePath;
            this.m_labelTextContent.Text = LayoutViewResources.String_MapBorderFillStyle_LabelTextContent;
            this.m_labelTextStyle.Text = LayoutViewResources.String_MapBorderFillStyle_LabelTextStyle;

            this.m_labelFillDirection.Text = LayoutViewResources.String_MapBorderFillStyle_LabelBorderTypeDirection;
            this.m_radioButtonFillNone.Text = LayoutViewResources.String_MapBorderFillStyle_RadioFillNone;
            this.m_radioButtonFillPicture.Text = LayoutViewResources.String_MapBorderFillStyle_RadioFillPicture;
            this.m_radioButtonFillText.Text = LayoutViewResources.String_MapBorderFillStyle_RidioFillText;
        }

        /// <summary>
        /// 刷新布局中的图廓
        /// </summary>
        private void RefershLayoutElement()
        {
            try
            {
                // Skipped while m_bInited is false. Otherwise the layout's element collection is
                // positioned on the element with the map's ID, that element's geometry is replaced
                // by m_geoMap, and the layout is redrawn. SeekID runs first so that SetGeometry
                // targets the map element.
                if (m_bInited)
                {
                    FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
                    currentFormLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoMap.ID);
                    currentFormLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoMap);
                    currentFormLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示字体样式设置控件的下拉菜单
        /// </summary>
        private void ShowFontStyleControl()
        {
            try
            {
                // A new drop-down is built on every call and seeded with the current border or
                // corner text style. Its handlers write each pick straight back to MapBorder.
                UI.TextStylePickerDropDown fontControl = new UI.TextStylePickerDropDown();
                fontControl.TextStylePicker.MapObject = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                if (m_fillType == FillType.Type_Border)
                {
                    fontControl.TextStyle = m_geoMap.MapBorder.FillTextStyle;
                }
                else if (m_fillType == FillType.Type_Corner)
                {
                    fontControl.TextStyle = m_geoMap.MapBorder.CornerFillTextStyle;
                }
                // Theme binding, rotation and font size editing are switched off in the picker.
                fontControl.TextStylePicker.BelongTheme = false;
                fontControl.TextStylePicker.CanRotation = false;
                fontControl.TextStylePicker.IsFontSizeEnable = false;
                fontControl.TextStyleChanged += new UI.TextStyleChangedEventHandler(dropDown_GraphTextStyleChanged);
                fontControl.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);

                // Opens the drop-down just below the button: the point (0, button height) is in
                // button coordinates and is converted to screen coordinates. For the designer's
                // 23-pixel-high button, that is 23 pixels under its top-left corner.
                System.Drawing.Point point = new System.Drawing.Point(0, m_buttonTextStyle.Size.Height);//下拉框的大小
                point = m_buttonTextStyle.PointToScreen(point);

                fontControl.Show(point);
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region event
        /// <summary>
        /// Stores the picked style in the border or corner text style and refreshes the layout.
        /// Unlike the other handlers, an exception here is dropped without being written to the
        /// output.
        /// </summary>
        private void dropDown_GraphTextStyleChanged(object sender, UI.TextStyleChangedEventArgs e)
        {
            try
            {
                if (m_fillType == FillType.Type_Border)
                {
                    m_geoMap.MapBorder.FillTextStyle = e.TextStyle;
                }
                else if (m_fillType == FillType.Type_Corner)
                {
                    m_geoMap.MapBorder.CornerFillTextStyle = e.TextStyle;
                }
                RefershLayoutElement();
            }
            catch
            { }
        }

        private void dropDown_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clears the drop-down flag that m_buttonTextStyle_Click sets to true.
                m_buttonTextStyle.IsDropDown = false;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充方向发生改变。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Turns the list index back into the enum value for the current mode. An index
                // outside the listed ones, such as -1 when nothing is selected, matches no branch,
                // so only the refresh runs.
                if (m_fillType == FillType.Type_Border)
                {
                    if (m_comboBoxFillDirection.SelectedIndex == 0)
                    {
                        m_geoMap.MapBorder.FillDirection = FillDirectionType.Outer;
                    }
                    else if (m_comboBoxFillDirection.SelectedIndex == 1)
                    {
                        m_geoMap.MapBorder.FillDirection = FillDirectionType.Inner;
                    }
                }
                else if (m_fillType == FillType.Type_Corner)
                {
                    if (m_comboBoxFillDirection.SelectedIndex == 0)
                    {
                        m_geoMap.MapBorder.CornerFillStartMode = CornerFillStartMode.LeftBottom;
                    }
                    else if (m_comboBoxFillDirection.SelectedIndex == 1)
                    {
                        m_geoMap.MapBorder.CornerFillStartMode = CornerFillStartMode.LeftTop;
                    }
                    else if (m_comboBoxFillDirection.SelectedIndex == 2)
                    {
                        m_geoMap.MapBorder.CornerFillStartMode = CornerFillStartMode.RightBottom;
                    }
                    else if (m_comboBoxFillDirection.SelectedIndex == 3)
                    {
                        m_geoMap.MapBorder.CornerFillStartMode = CornerFillStartMode.RightTop;
                    }
                }
                RefershLayoutElement();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 无填充类型，点击之后控制控件的可用性。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonFillNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the button that became checked changes MapBorder and the enabled state of
                // the inputs. The handler of the button being unchecked still reaches
                // RefershLayoutElement, so one switch of fill type can refresh the layout twice.
                if (m_radioButtonFillNone.Checked)
                {
                    m_radioButtonFillText.Checked = false;
                    m_radioButtonFillPicture.Checked = false;

                    // No fill disables all three inputs: text content, style button and image
                    // path.
                    m_textBoxTextContent.Enabled = false;
                    m_buttonTextStyle.Enabled = false;
                    m_textBoxImageFilePath.Enabled = false;

                    if (m_fillType == FillType.Type_Border)
                    {
                        m_geoMap.MapBorder.FillType = GeoMapBorderFillType.None;
                    }
                    else if (m_fillType == FillType.Type_Corner)
                    {
                        m_geoMap.MapBorder.CornerFillType = GeoMapBorderFillType.None;
                    }
                }
                RefershLayoutElement();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文本填充，控件的可用性。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonFillText_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonFillText.Checked == true)
                {
                    m_radioButtonFillNone.Checked = false;
                    m_radioButtonFillPicture.Checked = false;

                    // Text fill enables the content box and the style button, and disables the
                    // image path box.
                    m_textBoxTextContent.Enabled = true;
                    m_buttonTextStyle.Enabled = true;
                    m_textBoxImageFilePath.Enabled = false;
                    if (m_fillType == FillType.Type_Border)
                    {
                        m_geoMap.MapBorder.FillType = GeoMapBorderFillType.Text;
                    }
                    else if (m_fillType == FillType.Type_Corner)
                    {
                        m_geoMap.MapBorder.CornerFillType = GeoMapBorderFillType.Text;
                    }
                }
                RefershLayoutElement();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图片填充，控件的可用性。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonFillPicture_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonFillPicture.Checked == true)
                {
                    m_radioButtonFillNone.Checked = false;
                    m_radioButtonFillText.Checked = false;

                    m_textBoxTextContent.Enabled = false;
                    m_buttonTextStyle.Enabled = false;
                    // Image fill enables only the path box.
                    m_textBoxImageFilePath.Enabled = true;
                    if (m_fillType == FillType.Type_Border)
                    {
                        m_geoMap.MapBorder.FillType = GeoMapBorderFillType.Image;

                    }
                    else if (m_fillType == FillType.Type_Corner)
                    {
                        m_geoMap.MapBorder.CornerFillType = GeoMapBorderFillType.Image;

                    }
                    // Runs the path check again as soon as image fill is chosen. The current path
                    // is applied if the file exists, or flagged if it does not.
                    m_textBoxFilePath_TextChanged(sender, e);
                }
                else
                {
                    // Clears any missing-file icon when image fill is deselected.
                    this.m_filePathErrorProvider.Clear();
                }
                RefershLayoutElement();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文本内容发生改变后，把需要修改的地方填写好。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTextContent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //是否超过二个字符
                byte[] byte_Text = Encoding.Unicode.GetBytes(m_textBoxTextContent.Text);
                // Counts the non-zero bytes of the UTF-16 encoding. For example, "ab" encodes as
                // 61 00 62 00, which has two non-zero bytes and passes; "abc" has three and is cut
                // down.
                int int_TextCount = byte_Text.Length;
                //实际长度
                for (int i = byte_Text.Length - 1; i >= 0; i--)
                {
                    if (byte_Text[i].Equals(0))
                    {
                        int_TextCount--;
                    }
                }
                // Over the limit, the user is told and the text is reduced to its first two bytes,
                // which is the first UTF-16 code unit; "abc" becomes "a". Assigning Text raises
                // this handler again with the shorter value before this call continues.
                if (int_TextCount > 2)
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.LayoutViewResources.String_MapBorderFillStyle_MessageBoxInfo, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //只取前2个
                    byte_Text = new byte[2] { byte_Text[0], byte_Text[1] };
                    m_textBoxTextContent.Text = Encoding.Unicode.GetString(byte_Text);
                }
                // The resulting text, whether cut or not, is stored in the border or corner text
                // property.
                if (m_fillType == FillType.Type_Border)
                {
                    m_geoMap.MapBorder.FillText = m_textBoxTextContent.Text;
                }
                else if (m_fillType == FillType.Type_Corner)
                {
                    m_geoMap.MapBorder.CornerFillText = m_textBoxTextContent.Text;
                }
                RefershLayoutElement();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当点击字体样式的时候，弹出下拉菜单。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonTextStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the button as dropped down before the picker opens. The button's own
                // DropDown event opens the same picker through m_buttonTextStyle_DropDown.
                m_buttonTextStyle.IsDropDown = true;
                ShowFontStyleControl();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 给字体样式下拉按钮添加下拉事件
        /// </summary>
        private void m_buttonTextStyle_DropDown(object sender, EventArgs e)
        {
            try
            {
                ShowFontStyleControl();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If the file exists, its path is written to the border or corner image property
                // and any error icon is cleared. A non-empty path to a missing file only shows the
                // error icon at the box's middle-left and leaves the stored path unchanged. An
                // empty box clears the icon and also leaves the stored path unchanged.
                if (System.IO.File.Exists(m_textBoxImageFilePath.Text) == true)
                {
                    if (m_fillType == FillType.Type_Border)
                    {
                        m_geoMap.MapBorder.FillImageFile = m_textBoxImageFilePath.Text;
                    }
                    else if (m_fillType == FillType.Type_Corner)
                    {
                        m_geoMap.MapBorder.CornerFillImageFile = m_textBoxImageFilePath.Text;
                    }
                    RefershLayoutElement();
                    this.m_filePathErrorProvider.Clear();
                }
                else if (m_textBoxImageFilePath.Text != string.Empty)
                {
                    this.m_filePathErrorProvider.SetIconAlignment(m_textBoxImageFilePath, ErrorIconAlignment.MiddleLeft);
                    this.m_filePathErrorProvider.SetError(m_textBoxImageFilePath, LayoutViewResources.String_MapBorderFillStyle_Error_ImageFileNotExists);
                }
                else
                {
                    this.m_filePathErrorProvider.Clear();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文件选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxFilePath_PathSelect(object sender, EventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// When disposing, releases the designer component container if one exists, then hands over
        /// to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxFillSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonFillPicture = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxFillPicture = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxImageFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelImageFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFillText = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTextContent = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTextStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_radioButtonFillText = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_labelTextContent = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonFillNone = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_comboBoxFillDirection = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFillDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFillSetting.SuspendLayout();
            this.m_groupBoxFillPicture.SuspendLayout();
            this.m_groupBoxFillText.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxFillSetting
            // 
            this.m_groupBoxFillSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFillSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFillSetting.Controls.Add(this.m_radioButtonFillPicture);
            this.m_groupBoxFillSetting.Controls.Add(this.m_groupBoxFillPicture);
            this.m_groupBoxFillSetting.Controls.Add(this.m_radioButtonFillText);
            this.m_groupBoxFillSetting.Controls.Add(this.m_groupBoxFillText);
            this.m_groupBoxFillSetting.Controls.Add(this.m_radioButtonFillNone);
            this.m_groupBoxFillSetting.Location = new System.Drawing.Point(0, 29);
            this.m_groupBoxFillSetting.Name = "m_groupBoxFillSetting";
            this.m_groupBoxFillSetting.Size = new System.Drawing.Size(180, 201);
            this.m_groupBoxFillSetting.TabIndex = 2;
            this.m_groupBoxFillSetting.TabStop = false;
            this.m_groupBoxFillSetting.Text = "FillSetting";
            // 
            // m_radioButtonFillPicture
            // 
            this.m_radioButtonFillPicture.AutoSize = true;
            this.m_radioButtonFillPicture.Location = new System.Drawing.Point(12, 127);
            this.m_radioButtonFillPicture.Name = "m_radioButtonFillPicture";
            this.m_radioButtonFillPicture.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonFillPicture.TabIndex = 0;
            this.m_radioButtonFillPicture.TabStop = true;
            this.m_radioButtonFillPicture.Text = "FillPicture";
            this.m_radioButtonFillPicture.UseVisualStyleBackColor = true;
            this.m_radioButtonFillPicture.CheckedChanged += new System.EventHandler(this.m_radioButtonFillPicture_CheckedChanged);
            // 
            // m_groupBoxFillPicture
            // 
            this.m_groupBoxFillPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFillPicture.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFillPicture.Controls.Add(this.m_textBoxImageFilePath);
            this.m_groupBoxFillPicture.Controls.Add(this.m_labelImageFilePath);
            this.m_groupBoxFillPicture.Location = new System.Drawing.Point(6, 126);
            this.m_groupBoxFillPicture.Name = "m_groupBoxFillPicture";
            this.m_groupBoxFillPicture.Size = new System.Drawing.Size(168, 70);
            this.m_groupBoxFillPicture.TabIndex = 2;
            this.m_groupBoxFillPicture.TabStop = false;
            // 
            // m_textBoxImageFilePath
            // 
            this.m_textBoxImageFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxImageFilePath.Description = "";
            this.m_textBoxImageFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxImageFilePath.Filter = "";
            this.m_textBoxImageFilePath.InitialDirectory = null;
            this.m_textBoxImageFilePath.Location = new System.Drawing.Point(23, 41);
            this.m_textBoxImageFilePath.MultiSelect = false;
            this.m_textBoxImageFilePath.Name = "m_textBoxImageFilePath";
            this.m_textBoxImageFilePath.Size = new System.Drawing.Size(137, 21);
            this.m_textBoxImageFilePath.TabIndex = 2;
            this.m_textBoxImageFilePath.Title = "";
            // 
            // m_labelImageFilePath
            // 
            this.m_labelImageFilePath.AutoSize = true;
            this.m_labelImageFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelImageFilePath.Location = new System.Drawing.Point(6, 23);
            this.m_labelImageFilePath.Name = "m_labelImageFilePath";
            this.m_labelImageFilePath.Size = new System.Drawing.Size(89, 12);
            this.m_labelImageFilePath.TabIndex = 1;
            this.m_labelImageFilePath.Text = "ImageFilePath:";
            // 
            // m_groupBoxFillText
            // 
            this.m_groupBoxFillText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFillText.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFillText.Controls.Add(this.m_textBoxTextContent);
            this.m_groupBoxFillText.Controls.Add(this.m_labelTextStyle);
            this.m_groupBoxFillText.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxFillText.Controls.Add(this.m_labelTextContent);
            this.m_groupBoxFillText.Location = new System.Drawing.Point(6, 42);
            this.m_groupBoxFillText.Name = "m_groupBoxFillText";
            this.m_groupBoxFillText.Size = new System.Drawing.Size(168, 78);
            this.m_groupBoxFillText.TabIndex = 1;
            this.m_groupBoxFillText.TabStop = false;
            // 
            // m_textBoxTextContent
            // 
            this.m_textBoxTextContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTextContent.Location = new System.Drawing.Point(89, 19);
            this.m_textBoxTextContent.MaxLength = 2;
            this.m_textBoxTextContent.Name = "m_textBoxTextContent";
            this.m_textBoxTextContent.Size = new System.Drawing.Size(71, 21);
            this.m_textBoxTextContent.TabIndex = 2;
            this.m_textBoxTextContent.TextChanged += new System.EventHandler(this.m_textBoxTextContent_TextChanged);
            // 
            // m_labelTextStyle
            // 
            this.m_labelTextStyle.AutoSize = true;
            this.m_labelTextStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextStyle.Location = new System.Drawing.Point(6, 51);
            this.m_labelTextStyle.Name = "m_labelTextStyle";
            this.m_labelTextStyle.Size = new System.Drawing.Size(65, 12);
            this.m_labelTextStyle.TabIndex = 3;
            this.m_labelTextStyle.Text = "TextStyle:";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonTextStyle.IsDropDown = false;
            this.m_buttonTextStyle.Location = new System.Drawing.Point(89, 46);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(71, 23);
            this.m_buttonTextStyle.TabIndex = 4;
            this.m_buttonTextStyle.Text = "AaBbCc";
            this.m_buttonTextStyle.UseVisualStyleBackColor = true;
            this.m_buttonTextStyle.Click += new System.EventHandler(this.m_buttonTextStyle_Click);
            // 
            // m_radioButtonFillText
            // 
            this.m_radioButtonFillText.AutoSize = true;
            this.m_radioButtonFillText.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonFillText.Location = new System.Drawing.Point(12, 42);
            this.m_radioButtonFillText.Name = "m_radioButtonFillText";
            this.m_radioButtonFillText.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonFillText.TabIndex = 0;
            this.m_radioButtonFillText.TabStop = true;
            this.m_radioButtonFillText.Text = "FillText";
            this.m_radioButtonFillText.UseVisualStyleBackColor = false;
            this.m_radioButtonFillText.CheckedChanged += new System.EventHandler(this.m_radioButtonFillText_CheckedChanged);
            // 
            // m_labelTextContent
            // 
            this.m_labelTextContent.AutoSize = true;
            this.m_labelTextContent.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTextContent.Location = new System.Drawing.Point(6, 23);
            this.m_labelTextContent.Name = "m_labelTextContent";
            this.m_labelTextContent.Size = new System.Drawing.Size(77, 12);
            this.m_labelTextContent.TabIndex = 1;
            this.m_labelTextContent.Text = "TextContent:";
            // 
            // m_radioButtonFillNone
            // 
            this.m_radioButtonFillNone.AutoSize = true;
            this.m_radioButtonFillNone.Location = new System.Drawing.Point(12, 20);
            this.m_radioButtonFillNone.Name = "m_radioButtonFillNone";
            this.m_radioButtonFillNone.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonFillNone.TabIndex = 0;
            this.m_radioButtonFillNone.TabStop = true;
            this.m_radioButtonFillNone.Text = "FillNone";
            this.m_radioButtonFillNone.UseVisualStyleBackColor = true;
            this.m_radioButtonFillNone.CheckedChanged += new System.EventHandler(this.m_radioButtonFillNone_CheckedChanged);
            // 
            // m_comboBoxFillDirection
            // 
            this.m_comboBoxFillDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFillDirection.FormattingEnabled = true;
            this.m_comboBoxFillDirection.Location = new System.Drawing.Point(95, 3);
            this.m_comboBoxFillDirection.Name = "m_comboBoxFillDirection";
            this.m_comboBoxFillDirection.Size = new System.Drawing.Size(85, 20);
            this.m_comboBoxFillDirection.TabIndex = 1;
            this.m_comboBoxFillDirection.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxType_SelectedIndexChanged);
            // 
            // m_labelFillDirection
            // 
            this.m_labelFillDirection.AutoSize = true;
            this.m_labelFillDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillDirection.Location = new System.Drawing.Point(0, 6);
            this.m_labelFillDirection.Name = "m_labelFillDirection";
            this.m_labelFillDirection.Size = new System.Drawing.Size(89, 12);
            this.m_labelFillDirection.TabIndex = 0;
            this.m_labelFillDirection.Text = "FillDirection:";
            // 
            // _MapBorderFillStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxFillSetting);
            this.Controls.Add(this.m_comboBoxFillDirection);
            this.Controls.Add(this.m_labelFillDirection);
            this.Name = "_MapBorderFillStyle";
            this.Size = new System.Drawing.Size(183, 234);
            this.m_groupBoxFillSetting.ResumeLayout(false);
            this.m_groupBoxFillSetting.PerformLayout();
            this.m_groupBoxFillPicture.ResumeLayout(false);
            this.m_groupBoxFillPicture.PerformLayout();
            this.m_groupBoxFillText.ResumeLayout(false);
            this.m_groupBoxFillText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFillSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFillPicture;
        /// <summary>
        /// Path box with a browse button. Its text is checked against the file system on every
        /// change.
        /// </summary>
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxImageFilePath;
        private SuperMap.Desktop.UI.UILabel m_labelImageFilePath;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonFillPicture;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFillText;
        /// <summary>
        /// Fill text box. The designer caps typed input at two characters, and
        /// m_textBoxTextContent_TextChanged enforces the limit again by byte count.
        /// </summary>
        private SuperMap.Desktop.UI.UITextBox m_textBoxTextContent;
        private SuperMap.Desktop.UI.UILabel m_labelTextStyle;
        /// <summary>
        /// Drop-down button whose IsDropDown flag is set when the text style picker opens and
        /// cleared when it closes.
        /// </summary>
        private SuperMap.Desktop.UI._CustomizeButtonDropdown m_buttonTextStyle;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonFillText;
        private SuperMap.Desktop.UI.UILabel m_labelTextContent;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonFillNone;
        /// <summary>
        /// Lists fill directions in border mode or start corners in corner mode. FillInfo rebuilds
        /// its items on every FillObject assignment.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFillDirection;
        private SuperMap.Desktop.UI.UILabel m_labelFillDirection;
    }
}
