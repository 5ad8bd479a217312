/*
 * Lets the user edit a map layout's map grid (coordinate grid) through a dialog. The constructor
 * reads the map's coordinate system out of its workspace map XML and forces the grid type to one
 * that system allows. It then fills the combo boxes and collapses the label and division group
 * boxes. On Load, UpdateControlValue(true) copies the grid into the controls. Style buttons write
 * straight into the working grid as they change, and the other controls are read back by
 * UpdateControlValue(false) when OK is pressed or MapGrid is read, which assigns the grid to the
 * map and refreshes the current layout.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class _FormMapGridSetting : UIForm
    {
        #region 构造和销毁方法

        /// <summary>
        /// The map grid is edited through the object that Clone returns from geoMap.MapGrid, and
        /// the edits reach geoMap only when UpdateControlValue(false) assigns it back. Building the
        /// combo items (InitControls) needs m_prj, so the coordinate system must be parsed first.
        /// </summary>
        public _FormMapGridSetting(MapLayout mapLayout, GeoMap geoMap)
        {
            InitializeComponent();
            InitializeResources();
            // Each degree box has its own ErrorProvider, because ErrorProvider.Clear removes every
            // error on that provider; sharing one would let a valid X clear the icon on an invalid
            // Y.
            m_ErrorProviderX = new ErrorProvider();// System.Windows.Forms
            m_ErrorProviderY = new ErrorProvider();// System.Windows.Forms
            m_mapLayout = mapLayout;
            this.m_geoMap = geoMap;
            m_geoMapGrid = ((Geometry)geoMap.MapGrid).Clone() as GeoMapGrid;
            // Only the coordinate system element of the map's XML is needed. It is found by
            // searching for its opening and closing tags, so both tags must appear in the text.
            string mapXml = Application.ActiveApplication.Workspace.Maps.GetMapXML(this.m_geoMap.MapName);
            int startIndex = mapXml.IndexOf(@"<sml:CoordinateReferenceSystem>");
            int endIndex = mapXml.IndexOf(@"</sml:CoordinateReferenceSystem>");
            // The length runs from the opening tag through the end of the closing tag, which is 32
            // characters long. If the opening tag starts at 100 and the closing tag at 400, the
            // length is 400 - 100 + 32 = 332.
            string prjXml = mapXml.Substring(startIndex, endIndex - startIndex + "</sml:CoordinateReferenceSystem>".Length);
            m_prj = new PrjCoordSys();
            m_prj.FromXML(prjXml);
            // Longitude/latitude maps offer only Graticule and non-earth maps only MeasuredGrid
            // (see InitControls), so the stored type is coerced to match. A type of None
            // becomes Graticule, except on non-earth maps where it becomes MeasuredGrid.
            if ((m_prj.Type == PrjCoordSysType.EarthLongitudeLatitude && m_geoMapGrid.GridType != SuperMap.Data.GeoMapGridType.Graticule) || (m_prj.Type != PrjCoordSysType.NonEarth && m_geoMapGrid.GridType == SuperMap.Data.GeoMapGridType.None))
            {
                m_geoMapGrid.GridType = SuperMap.Data.GeoMapGridType.Graticule;
            }
            else if (m_prj.Type == PrjCoordSysType.NonEarth && m_geoMapGrid.GridType != SuperMap.Data.GeoMapGridType.MeasuredGrid)
            {
                m_geoMapGrid.GridType = SuperMap.Data.GeoMapGridType.MeasuredGrid;
            }
            // This runs after the type coercion, so the combo list built from m_prj matches the
            // type the grid now holds, and UpdateControlValue(true) can find it when Load fires.
            InitControls();

            // Both group boxes are 106 high in the designer, so the offset is 106 + 106 + 23 =
            // 235. The form starts 235 pixels shorter with those boxes hidden, and uiLabel3_Click
            // adds or removes the same amount.
            int offsetSizeHeight = m_groupBoxLabelSettings.Size.Height + m_groupBoxDivisionSettings.Size.Height + 23;
            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - offsetSizeHeight);

            // Controls are filled on Load rather than here, so their change handlers run after the
            // whole form is built.
            this.Load += new EventHandler(_FormMapGridSetting_Load);
        }

        #endregion 构造和销毁方法

        #region 属性
        /// <summary>
        /// Reading this property has side effects. It copies the control values into the working
        /// grid and applies it to the map and the current layout.
        /// </summary>
        public GeoMapGrid MapGrid
        {
            get
            {
                UpdateControlValue(false);
                return this.m_geoMapGrid;
            }
            set
            {
                UpdateControlValue(true);
                this.m_geoMapGrid = value;
            }
        }
        #endregion 属性

        #region 资源化和初始化相关

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings. If any lookup
        /// throws, only the stack trace is logged, and the remaining captions keep their designer
        /// text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = LayoutViewResources.String_FormMapGridSetting_FormText;
                this.label3.Text = LayoutViewResources.String_FormMapGridSetting_labelPreview;

                this.uiLabel1.Text = LayoutViewResources.String_Unit_meter;
                this.uiLabel2.Text = LayoutViewResources.String_Unit_meter;
                this.uiLabel3.Text = LayoutViewResources.String_FormMapGridSetting_labelOtherSettings;

                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

                //基本设置
                this.m_groupBoxBasicSettings.Text = LayoutViewResources.String_FormMapGridSetting_GroupBasicText;
                this.label2.Text = LayoutViewResources.String_FormMapGridSetting_labelGridType;
                this.label4.Text = LayoutViewResources.String_FormMapGridSetting_labelBorderStyle;

                //网格设置
                this.m_groupBoxGridSettings.Text = LayoutViewResources.String_FormMapGridSetting_GroupGridText;
                this.label7.Text = LayoutViewResources.String_FormMapGridSetting_labelFillGridType;
                this.label6.Text = LayoutViewResources.String_FormMapGridSetting_labelFillGridStyle;
                this.label9.Text = LayoutViewResources.String_FormMapGridSetting_labelSeperateX;
                this.label8.Text = LayoutViewResources.String_FormMapGridSetting_labelSeperateY;

                //标记设置
                this.m_groupBoxLabelSettings.Text = LayoutViewResources.String_FormMapGridSetting_GroupLabelText;
                this.label5.Text = LayoutViewResources.String_FormMapGridSetting_labelLabelStyle;
                this.label13.Text = LayoutViewResources.String_FormMapGridSetting_labelLabelPositionH;
                this.label12.Text = LayoutViewResources.String_FormMapGridSetting_labelLabelPositionV;

                //刻度条设置
                this.m_groupBoxDivisionSettings.Text = LayoutViewResources.String_FormMapGridSetting_GroupDivisionText;
                this.m_checkBoxMajorDivisionTicks.Text = LayoutViewResources.String_FormMapGridSetting_labelDivisionMajor;
                this.m_checkBoxMinorDivisionTicks.Text = LayoutViewResources.String_FormMapGridSetting_labelDivisionMinor;
                this.label14.Text = LayoutViewResources.String_FormMapGridSetting_labelMinorDivisionCount;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            try
            {
                ComboBoxItem item = null;

                // The grid type list depends on the projection. A longitude/latitude map gets only
                // Graticule, a non-earth map gets only MeasuredGrid, and any other type gets both,
                // Graticule first.
                if (m_prj.Type != PrjCoordSysType.NonEarth)
                {
                    item = new ComboBoxItem(GeoMapGridType.Graticule, LayoutViewResources.String_GeoMapGridType_Graticule);
                    this.m_comboBoxGridType.Items.Add(item);
                }
                
                if (m_prj.Type != PrjCoordSysType.EarthLongitudeLatitude)
                {
                    item = new ComboBoxItem(GeoMapGridType.MeasuredGrid, LayoutViewResources.String_GeoMapGridType_MeasuredGrid);
                    this.m_comboBoxGridType.Items.Add(item);
                }

                // Each ComboBoxItem carries the enum value in Data. UpdateControlValue matches
                // against Data and casts it back, so the enum types here must match those casts.
                item = new ComboBoxItem(GeoMapGridLineType.SolidLine, LayoutViewResources.String_GeoMapGridLineType_SolidLine);
                this.m_comboBoxFillGridType.Items.Add(item);

                item = new ComboBoxItem(GeoMapGridLineType.CrossLine, LayoutViewResources.String_GeoMapGridLineType_CrossLine);
                this.m_comboBoxFillGridType.Items.Add(item);

                item = new ComboBoxItem(GeoMapGridLineType.None, LayoutViewResources.String_GeoMapGridLineType_None);
                this.m_comboBoxFillGridType.Items.Add(item);

                // Label positions are listed with Middle first in both lists. The order only
                // affects display, because selection is made by matching Data.
                item = new ComboBoxItem(HorizontalTextPositionType.Middle, LayoutViewResources.String_HorizontalTextPositionType_Middle);
                this.m_comboBoxLabelTypeX.Items.Add(item);

                item = new ComboBoxItem(HorizontalTextPositionType.Left, LayoutViewResources.String_HorizontalTextPositionType_Left);
                this.m_comboBoxLabelTypeX.Items.Add(item);

                item = new ComboBoxItem(HorizontalTextPositionType.Right, LayoutViewResources.String_HorizontalTextPositionType_Right);
                this.m_comboBoxLabelTypeX.Items.Add(item);

                item = new ComboBoxItem(VerticalTextPositionType.Middle, LayoutViewResources.String_VerticalTextPositionType_Middle);
                this.m_comboBoxLabelTypeY.Items.Add(item);

                item = new ComboBoxItem(VerticalTextPositionType.Top, LayoutViewResources.String_VerticalTextPositionType_Top);
                this.m_comboBoxLabelTypeY.Items.Add(item);

                item = new ComboBoxItem(VerticalTextPositionType.Bottom, LayoutViewResources.String_VerticalTextPositionType_Bottom);
                this.m_comboBoxLabelTypeY.Items.Add(item);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新界面控件的状态
        /// </summary>
        /// <param name="isSet">为True时设置控件的值,为False时获取控件的值</param>
        private void UpdateControlValue(bool isSet)
        {
            try
            {
                // When isSet is true, the grid's values are pushed into the controls. When it is
                // false, the controls are read back, and the grid is written to the map and the
                // layout.
                if (isSet)
                {
                    // Selecting the matching item raises SelectedIndexChanged, which swaps the
                    // preview image and shows or hides the degree boxes. If no item matches, the
                    // selection is left unchanged.
                    foreach (ComboBoxItem item in this.m_comboBoxGridType.Items)
                    {
                        if (item.Data.Equals(this.m_geoMapGrid.GridType))
                        {
                            this.m_comboBoxGridType.SelectedItem = item;
                            break;
                        }
                    }
                    this.m_buttonBorderStyle.Style = this.m_geoMapGrid.BorderLineStyle;

                    foreach (ComboBoxItem item in this.m_comboBoxFillGridType.Items)
                    {
                        if (item.Data.Equals(this.m_geoMapGrid.GridLineType))
                        {
                            this.m_comboBoxFillGridType.SelectedItem = item;
                            break;
                        }
                    }
                    this.m_buttonFillGridStyle.Style = this.m_geoMapGrid.GridLineStyle;

                    // HorizontalGridDistance and VerticalGridDistance serve both grid types.
                    // Graticule spacing goes into the degree-minute-second boxes, and MeasuredGrid
                    // spacing goes into the metre boxes. The degree boxes sit at the same
                    // positions as the metre boxes and cover them when visible.
                    if (m_geoMapGrid.GridType == GeoMapGridType.Graticule)
                    {
                        m_textBoxDegreeSeperateX.DoubleValue = m_geoMapGrid.HorizontalGridDistance;
                        m_textBoxDegreeSeperateY.DoubleValue = m_geoMapGrid.VerticalGridDistance;
                    }
                    else
                    {
                        m_textBoxSeparatorX.Value = m_geoMapGrid.HorizontalGridDistance;
                        m_textBoxSeparatorY.Value = m_geoMapGrid.VerticalGridDistance;
                    }
                    foreach (ComboBoxItem item in this.m_comboBoxLabelTypeX.Items)
                    {
                        if (item.Data.Equals(this.m_geoMapGrid.HorizontalTextPosition))
                        {
                            this.m_comboBoxLabelTypeX.SelectedItem = item;
                            break;
                        }
                    }
                    this.m_buttonLabelStyle.Style = this.m_geoMapGrid.GridLineTextStyle;

                    foreach (ComboBoxItem item in this.m_comboBoxLabelTypeY.Items)
                    {
                        if (item.Data.Equals(this.m_geoMapGrid.VerticalTextPosition))
                        {
                            this.m_comboBoxLabelTypeY.SelectedItem = item;
                            break;
                        }
                    }
                    this.m_checkBoxMajorDivisionTicks.Checked = m_geoMapGrid.IsMajorDivisionTicksVisible;
                    this.m_checkBoxMinorDivisionTicks.Checked = m_geoMapGrid.IsMinorDivisionTicksVisible;
                    // NumericUpDown throws if the count is outside its Minimum/Maximum. The
                    // exception lands in the catch below, which logs it, and the controls after
                    // this line are not set.
                    this.m_numericUpDownMinorDivisionTicksCount.Value = m_geoMapGrid.MinorDivisionTicksCount;
                    this.m_buttonMajorDivisionTicksStyle.Style = this.m_geoMapGrid.MajorDivisionTicksStyle;
                    this.m_buttonMinorDivisionTicksStyle.Style = this.m_geoMapGrid.MinorDivisionTicksStyle;
                }
                else
                {
                    // If a combo has no selection, the as-cast gives null and dereferencing it
                    // throws. The catch then clears m_isValueApplied, and the OK handler keeps the
                    // dialog open.
                    this.m_geoMapGrid.GridType = (GeoMapGridType)(this.m_comboBoxGridType.SelectedItem as ComboBoxItem).Data;

                    this.m_geoMapGrid.GridLineType = (GeoMapGridLineType)(this.m_comboBoxFillGridType.SelectedItem as ComboBoxItem).Data;

                    // The distance boxes are chosen from the type just read from the combo, not
                    // the type the grid had when loaded.
                    if (this.m_geoMapGrid.GridType == GeoMapGridType.Graticule)
                    {
                        this.m_geoMapGrid.HorizontalGridDistance = this.m_textBoxDegreeSeperateX.DoubleValue;
                        this.m_geoMapGrid.VerticalGridDistance = this.m_textBoxDegreeSeperateY.DoubleValue;
                    }
                    else
                    {
                        this.m_geoMapGrid.HorizontalGridDistance = this.m_textBoxSeparatorX.Value;
                        this.m_geoMapGrid.VerticalGridDistance = this.m_textBoxSeparatorY.Value;
                    }

                    this.m_geoMapGrid.HorizontalTextPosition = (HorizontalTextPositionType)(this.m_comboBoxLabelTypeX.SelectedItem as ComboBoxItem).Data;

                    this.m_geoMapGrid.VerticalTextPosition = (VerticalTextPositionType)(this.m_comboBoxLabelTypeY.SelectedItem as ComboBoxItem).Data;

                    // Styles are not read here; the StyleChanged handlers have already written
                    // them into m_geoMapGrid.
                    this.m_geoMapGrid.IsMajorDivisionTicksVisible = this.m_checkBoxMajorDivisionTicks.Checked;
                    this.m_geoMapGrid.IsMinorDivisionTicksVisible = this.m_checkBoxMinorDivisionTicks.Checked;
                    this.m_geoMapGrid.MinorDivisionTicksCount = Convert.ToInt32(this.m_numericUpDownMinorDivisionTicksCount.Value);

                    // The edited grid goes back onto the map. The layout element with the map's ID
                    // is then located and replaced with m_geoMap, so the layout shows the change
                    // after Refresh.
                    this.m_geoMap.MapGrid = this.m_geoMapGrid;
                    // The layout is taken from the plugin's current layout form, not from the
                    // MapLayout passed to the constructor.
                    FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                    layout.MapLayoutControl.MapLayout.Elements.SeekID(this.m_geoMap.ID);
                    layout.MapLayoutControl.MapLayout.Elements.SetGeometry(this.m_geoMap);
                    layout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Tells m_buttonOK_Click that applying failed, so it returns without setting
                // DialogResult.
                m_isValueApplied = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 资源化和初始化相关

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// 刷新OK按钮
        /// </summary>
        private void EnableButtonOK()
        {
            // The grid type is found by comparing the combo's text with the same resource strings
            // InitControls used for the items.
            bool isEnabled = true;
            if (this.m_comboBoxGridType.Text == LayoutViewResources.String_GeoMapGridType_Graticule)
            {
                // A spacing outside the valid range in either direction disables OK.
                if (this.m_textBoxDegreeSeperateX.DoubleValue <= 0 || this.m_textBoxDegreeSeperateX.DoubleValue >= 360 || this.m_textBoxDegreeSeperateY.DoubleValue <= 0 || this.m_textBoxDegreeSeperateY.DoubleValue >= 180)

                {
                    isEnabled = false;
                }
            }
            // For metres, validity comes from each TextBoxNumeric's own range check. The designer
            // gives them a closed range from 0 to 20000000, so 0 and 20000000 are both accepted.
            if (this.m_comboBoxGridType.Text == LayoutViewResources.String_GeoMapGridType_MeasuredGrid)
            {
                // With Graticule spacing X = 30 and Y = 15 the check passes. With X = 360 or Y = 0
                // it fails, and OK is disabled.
                if (m_textBoxSeparatorX.CurrentErrorType != TextBoxNumeric.ErrorType.ET_NONE ||
                    m_textBoxSeparatorY.CurrentErrorType != TextBoxNumeric.ErrorType.ET_NONE)
                {
                    isEnabled = false;
                }
            }
            
            this.m_buttonOK.Enabled = isEnabled;
        }
        #region 事件相关

        /// <summary>
        /// 在窗体Load时,设置控件的值
        /// </summary>
        private void _FormMapGridSetting_Load(object sender, EventArgs e)
        {
            // By now InitControls has filled the combo lists, so the matching items can be
            // selected.
            try
            {
                UpdateControlValue(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Usage tracking starts here and is marked successful only if the values were applied
            // without an exception.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GeoMapGridSetting);
            // Focus moves to OK first, so a box that is still being edited gives up focus before
            // its value is read.
            this.m_buttonOK.Focus();
            // The flag is set true before the call, so only a failure during this apply can make
            // it false.
            m_isValueApplied = true;
            UpdateControlValue(false);
            if (!m_isValueApplied)
            {
                return;
            }
            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GeoMapGridSetting);
            // Setting DialogResult closes a modal dialog. On failure this line is skipped, and the
            // dialog stays open.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.m_buttonCancel.Focus();
            // The working grid is not applied. Style changes made in the dialog stay only on the
            // clone.
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_comboBoxGridType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switches the preview image and inputs to fit the chosen grid type. The degree
                // boxes appear only for Graticule, and the minor-division controls are usable only
                // for MeasuredGrid.
                GeoMapGridType type = (GeoMapGridType)(this.m_comboBoxGridType.SelectedItem as ComboBoxItem).Data;
                switch (type)
                {
                    case GeoMapGridType.MeasuredGrid:
                        this.m_pictureBoxPreview.Image = LayoutViewResources.Image_Measured;
                        this.m_textBoxDegreeSeperateX.Visible = false;
                        this.m_textBoxDegreeSeperateY.Visible = false;
                        this.m_checkBoxMinorDivisionTicks.Enabled = true;
                        this.m_buttonMinorDivisionTicksStyle.Enabled = true;
                        this.label14.Enabled = true;
                        this.m_numericUpDownMinorDivisionTicksCount.Enabled = true;
                        break;
                    case GeoMapGridType.Graticule:
                        this.m_pictureBoxPreview.Image = LayoutViewResources.Image_Graticule;
                        this.m_textBoxDegreeSeperateX.Visible = true;
                        this.m_textBoxDegreeSeperateY.Visible = true;
                        this.m_checkBoxMinorDivisionTicks.Enabled = false;
                        this.m_buttonMinorDivisionTicksStyle.Enabled = false;
                        this.label14.Enabled = false;
                        this.m_numericUpDownMinorDivisionTicksCount.Enabled = false;
                        break;
                    // None and any other value leave the controls as they are.
                    case GeoMapGridType.None:
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonBorderStyle_StyleChanged(object sender, ButtonGeoStyleChangedEventArgs e)
        {
            try
            {
                // The new line style goes into the working grid at once. It reaches the map only
                // when UpdateControlValue(false) assigns the grid back.
                m_geoMapGrid.BorderLineStyle = e.NewStyle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonFillGridStyle_StyleChanged(object sender, ButtonGeoStyleChangedEventArgs e)
        {
            try
            {
                m_geoMapGrid.GridLineStyle = e.NewStyle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxLabelStyle_StyleChanged(object sender, ButtonTextStyleChangedEventArgs e)
        {
            try
            {
                m_geoMapGrid.GridLineTextStyle = e.NewStyle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonMajorDivisionTicksStyle_StyleChanged(object sender, ButtonGeoStyleChangedEventArgs e)
        {
            try
            {
                m_geoMapGrid.MajorDivisionTicksStyle = e.NewStyle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        private void m_buttonMinorDivisionTicksStyle_StyleChanged(object sender, ButtonGeoStyleChangedEventArgs e)
        {
            try
            {
                m_geoMapGrid.MinorDivisionTicksStyle = e.NewStyle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void uiLabel3_Click(object sender, EventArgs e)
        {
            // Toggles the extra settings. The height change uses the same 235-pixel offset as the
            // constructor, so repeated clicks return the form to its collapsed height.
            this.m_showOtherSettings = !this.m_showOtherSettings;
            int offsetSizeHeight = this.m_groupBoxLabelSettings.Size.Height + this.m_groupBoxDivisionSettings.Size.Height + 23;
            if (this.m_showOtherSettings)
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + offsetSizeHeight);
                this.m_groupBoxLabelSettings.Visible = true;
                this.m_groupBoxDivisionSettings.Visible = true;
                // The link text switches between two resource strings to show whether the extra
                // settings are expanded.
                this.uiLabel3.Text = LayoutViewResources.String_FormMapGridSetting_labelOtherSettings2;
            }
            else
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - offsetSizeHeight);
                this.m_groupBoxLabelSettings.Visible = false;
                this.m_groupBoxDivisionSettings.Visible = false;
                this.uiLabel3.Text = LayoutViewResources.String_FormMapGridSetting_labelOtherSettings;
            }
        }

        private void uiLabel3_MouseMove(object sender, MouseEventArgs e)
        {
            // Sets the hand cursor on each move over the link label, so it looks clickable.
            Cursor.Current = Cursors.Hand;
        }

        private void m_textBoxSeparatorX_ValueChanged(object sender, EventArgs e)
        {
            // Metre spacing changes only recheck OK; the TextBoxNumeric shows its own range error.
            EnableButtonOK();
        }

        private void m_textBoxSeparatorY_ValueChanged(object sender, EventArgs e)
        {
            EnableButtonOK();
        }
        private void m_textBoxDegreeSeperateX_DoubleValueChanged(object sender, EventArgs e)
        {
            // Horizontal degree spacing must be strictly between 0 and 360. For example, 0.5
            // clears the icon, while 0 or 360 shows it to the left of the box.
            if (m_textBoxDegreeSeperateX.DoubleValue<=0 || m_textBoxDegreeSeperateX.DoubleValue>=360)
            {
                m_ErrorProviderX.SetIconAlignment(m_textBoxDegreeSeperateX, ErrorIconAlignment.MiddleLeft);
                m_ErrorProviderX.SetError(m_textBoxDegreeSeperateX, LayoutViewResources.String_Value_Error);
            }
            else
            {
                m_ErrorProviderX.Clear();
            }
            EnableButtonOK();
        }

        private void m_textBoxDegreeSeperateY_DoubleValueChanged(object sender, EventArgs e)
        {
            // Vertical degree spacing must be strictly between 0 and 180, the same bounds
            // EnableButtonOK applies to Y.
            if (m_textBoxDegreeSeperateY.DoubleValue <= 0 || m_textBoxDegreeSeperateY.DoubleValue >= 180)
            {
                m_ErrorProviderY.SetIconAlignment(m_textBoxDegreeSeperateY, ErrorIconAlignment.MiddleLeft);
                m_ErrorProviderY.SetError(m_textBoxDegreeSeperateY, LayoutViewResources.String_Value_Error);
            }
            else
            {
                m_ErrorProviderY.Clear();
            }
            EnableButtonOK();
        }
        #endregion 事件相关

        #region 定义变量

        private MapLayout m_mapLayout = null;
        private GeoMap m_geoMap = null;
        /// <summary>
        /// The working grid that every handler edits. It starts as the clone made in the
        /// constructor.
        /// </summary>
        private GeoMapGrid m_geoMapGrid = null;
        /// <summary>
        /// Whether the label and division boxes are expanded. It starts false, matching the
        /// collapsed height set in the constructor.
        /// </summary>
        private bool m_showOtherSettings = false;
        /// <summary>
        /// The map's coordinate system, parsed once in the constructor. It decides the grid types
        /// offered and the coercion of the stored type.
        /// </summary>
        private PrjCoordSys m_prj = null;
        private ErrorProvider m_ErrorProviderX = null;
        private ErrorProvider m_ErrorProviderY = null;
        /// <summary>
        /// Cleared by the catch in UpdateControlValue and checked by the OK handler after it
        /// applies the values.
        /// </summary>
        private bool m_isValueApplied = true;
        #endregion 定义变量
    }
}
