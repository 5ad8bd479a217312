/*
 * Shows the chart display settings of the map in the attached form and edits them. The constructor
 * fills the fixed option lists, sets localized texts, attaches the handlers and hides the settings
 * panel. Assigning FormMap subscribes to the map's layer add and remove events, and the panel is
 * shown only while the map contains a chart layer; at that point the controls are loaded from the
 * map's ChartSetting with m_isInitial set, so the handlers ignore the load. After that, each
 * handler either writes its value to ChartSetting and redraws the map at once (auto-refresh), or
 * only marks the control as modified and enables Apply. Apply then copies every control into
 * ChartSetting in one pass. The handlers share m_form, m_isInitial and m_isModified.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Chart;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;
using ColourModeChart = SuperMap.Mapping.ColourModeChart;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 海图参数设置类
	/// </summary>
	internal partial class _ControlChartProperties : UIUserControl
	{
		#region 构造函数
		/// <summary>
		/// 海图属性类构造函数
		/// </summary>
		public _ControlChartProperties()
		{
			// The designer controls must exist before anything else touches them. The option lists
			// are filled and the texts set before RegisterEvents attaches handlers, so building
			// the lists runs with no handlers attached.
			InitializeComponent();
			InitializeComboBox();
			InitializeResources();
			RegisterEvents();
			// Nothing has been edited yet. The panel stays hidden until FormMap is given a map
			// that contains a chart layer.
			m_isModified = false;
			this.m_panelContainer.Visible = false;
		}
        #endregion

        #region 方法
        /// <summary>
        /// 界面释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This is the usual designer dispose pattern: the component container is released only
            // on an explicit dispose, and the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化地图控件，基于地图的海图参数修改
        /// </summary>
        private void InitializeControlsByMap()
        {
            // Loads the current ChartSetting into every control. Setting SelectedIndex, Text or
            // Checked raises the same events a user would, so m_isInitial is raised first. Every
            // handler checks it and returns early; without it, each loaded value would be written
            // straight back to the setting and redraw the map, or would mark the panel as
            // modified.
            try
            {
                m_isInitial = true;

                // Combo boxes and check boxes are loaded before SetControlsEnabled runs, because
                // it reads the display mode selection and the DisplayTextMessage check state that
                // these two steps set.
                InitializeComboBoxValue();

                InitializeCheckBoxValue();

                SetControlsEnabled();

                // The controls now mirror the setting exactly, so there is nothing pending and
                // Apply is turned off. This also clears any edits left over from a previous load.
                this.m_isModified = false;
                this.m_buttonApply.Enabled = false;
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the application output. The control keeps
                // whatever partial state the load reached.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on both success and failure, so a failed load cannot leave every handler
                // permanently silenced.
                m_isInitial = false;
            }
        }

        /// <summary>
        /// ComboBoxControl的基本属性初始化
        /// </summary>
        private void InitializeComboBoxValue()
        {
            // The display type combo is not a drop-down list, so its Text can hold any name from
            // the setting, not only one of the three preset entries.
            this.m_comboBoxDisplayType.Text = this.ChartSetting.DisplayTypeName;
            this.m_comboBoxFont.SelectedFontFamily = this.ChartSetting.FontName;
            // Font size and the four depth values are shown as text in editable combos. They are
            // read back by parsing that text, not by using the selected index.
            this.m_comboBoxFontSize.Text = this.ChartSetting.FontSize.ToString();

            //海图效果
            IntializeComboBoxColourMode(this.ChartSetting.ColourModeChart);
            // Boolean and enum settings are turned into item indices by the helpers below. Those
            // indices only work because they match the item order built in InitializeComboBox.
            InitializeComboBoxDisplayMarkerType(this.ChartSetting.IsSimplifiedMarker);
            InitializeComboBoxAreaBoundaryType(this.ChartSetting.IsSymbolizedAreaBoundary);

            //深度设置
            InitializeComboBoxDepthColorMode(this.ChartSetting.DisplayTwoShades);
            InitializeComboBoxDepthUnit(this.ChartSetting.DepthUnit);
            this.m_comboBoxSafetyDepth.Text = this.ChartSetting.SafetyDepth.ToString();
            this.m_comboBoxSafetyContour.Text = this.ChartSetting.SafetyContour.ToString();
            this.m_comboBoxShallowContour.Text = this.ChartSetting.ShallowContour.ToString();
            this.m_comboBoxDeepContour.Text = this.ChartSetting.DeepContour.ToString();

            //显示模式
            InitializeComboBoxDisplayMode(this.ChartSetting.DisplayModeChart);
        }

        /// <summary>
        /// 显示模式为Other时，DisplaySounding的CheckBox值应该有效Enable设置为true，反之设置为false
        /// </summary>
        private void SetControlsEnabled()
        {
            // The meta object, other contour label and sounding check boxes can be edited only
            // while the selected display mode item carries Other. The localization check box
            // follows whether DisplayTextMessage is checked. This runs after a load and again from
            // the display mode and text message handlers, so enablement tracks the controls even
            // before Apply.
            this.m_checkBoxIsShowMetaObject.Enabled = ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data == DisplayModeChart.Other;
            this.m_checkBoxDisplayOtherContourLabel.Enabled = ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data == DisplayModeChart.Other;
            this.m_checkBoxDisplaySounding.Enabled = ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data == DisplayModeChart.Other;
            this.m_checkBoxLocalizationDisplayText.Enabled = this.m_checkBoxDisplayTextMessage.Checked;
        }

        /// <summary>
        /// Maps the colour mode to the item index, following the item order built in
        /// InitializeComboBox: DayBright 0, Dusk 1, Night 2. Any other value leaves the current
        /// selection as it is.
        /// </summary>
        private void IntializeComboBoxColourMode(ColourModeChart mode)
        {
            switch (mode)
            {
                case ColourModeChart.DayBright:
                    this.m_comboBoxColourMode.SelectedIndex = 0;
                    break;
                case ColourModeChart.Dusk:
                    this.m_comboBoxColourMode.SelectedIndex = 1;
                    break;
                case ColourModeChart.Night:
                    this.m_comboBoxColourMode.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The simplified marker item holds true and is added first, so true selects index 0 and
        /// false selects index 1.
        /// </summary>
        private void InitializeComboBoxDisplayMarkerType(bool simplifiedMarker)
        {
            if (simplifiedMarker)
            {
                this.m_comboBoxDisplayMarkerType.SelectedIndex = 0;
            }
            else
            {
                this.m_comboBoxDisplayMarkerType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The order here is the reverse of the marker combo: the normal boundary item (false) is
        /// at index 0 and the symbolized item (true) is at index 1.
        /// </summary>
        private void InitializeComboBoxAreaBoundaryType(bool areaBoundaryType)
        {
            if (areaBoundaryType)
            {
                this.m_comboBoxAreaBoundaryType.SelectedIndex = 1;
            }
            else
            {
                this.m_comboBoxAreaBoundaryType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The four-shade item (false) comes first and the two-shade item (true) second, so
        /// DisplayTwoShades true selects index 1.
        /// </summary>
        private void InitializeComboBoxDepthColorMode(bool depthColorMode)
        {
            if (depthColorMode)
            {
                this.m_comboBoxDepthColorMode.SelectedIndex = 1;
            }
            else
            {
                this.m_comboBoxDepthColorMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only decimeter, meter and inch are in the list, at indices 0, 1 and 2.
        /// </summary>
        private void InitializeComboBoxDepthUnit(Unit depthUnit)
        {
            switch (depthUnit)
            {
                case Unit.Decimeter:
                    this.m_comboBoxDepthUnit.SelectedIndex = 0;
                    break;
                case Unit.Meter:
                    this.m_comboBoxDepthUnit.SelectedIndex = 1;
                    break;
                case Unit.Inch:
                    this.m_comboBoxDepthUnit.SelectedIndex = 2;
                    break;
                default:
                    // Any other unit clears the selection, so the combo shows nothing and
                    // SelectedItem is null until the user picks a unit.
                    this.m_comboBoxDepthUnit.SelectedIndex = -1;
                    break;
            }
        }

        /// <summary>
        /// Basic, Standard and Other sit at indices 0, 1 and 2. Any other mode keeps the previous
        /// selection.
        /// </summary>
        private void InitializeComboBoxDisplayMode(DisplayModeChart displayModeChart)
        {
            switch (displayModeChart)
            {
                case DisplayModeChart.Basic:
                    this.m_comboBoxDisplayMode.SelectedIndex = 0;
                    break;
                case DisplayModeChart.Standard:
                    this.m_comboBoxDisplayMode.SelectedIndex = 1;
                    break;
                case DisplayModeChart.Other:
                    this.m_comboBoxDisplayMode.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CheckBoxControl的基本属性初始化
        /// </summary>
        private void InitializeCheckBoxValue()
        {
            // Each check box mirrors one boolean property of the setting directly, with no
            // conversion.
            this.m_checkBoxIsShowMetaObject.Checked = this.ChartSetting.IsDisplayMetaObject;
            this.m_checkBoxDisplaySounding.Checked = this.ChartSetting.DisplaySounding;
            this.m_checkBoxDisplayCellName.Checked = this.ChartSetting.IsDisplayCellName;
            this.m_checkBoxDisplayTextMessage.Checked = this.ChartSetting.DisplayTextMessage;
            this.m_checkBoxLocalizationDisplayText.Checked = this.ChartSetting.IsLocalizationDisplayText;
            this.m_checkBoxDisplayLowAccurateMarker.Checked = this.ChartSetting.DisplayLowAccurateMarker;
            this.m_checkBoxMinVisibleScaleEnabled.Checked = this.ChartSetting.IsMinVisibleScaleEnabled;
            this.m_checkBoxDisplaySafetyContourLabel.Checked = this.ChartSetting.DisplaySafetyContourLabel;
            this.m_checkBoxDisplayOtherContourLabel.Checked = this.ChartSetting.DisplayOtherContourLabel;
        }

        /// <summary>
        /// 初始化ComboBoxControl的列表
        /// </summary>
        private void InitializeComboBox()
        {
            // There are three fixed display type names. The chosen text is later passed to
            // DisplayTypeName as a plain string.
            this.m_comboBoxDisplayType.Items.Clear();
            this.m_comboBoxDisplayType.Items.Add("S52");
            this.m_comboBoxDisplayType.Items.Add("IENC");
            this.m_comboBoxDisplayType.Items.Add("INT");

            // The font list is built by the font combo's own method. Selection is read and written
            // through SelectedFontFamily, not through item indices.
            this.m_comboBoxFont.InitializeFontComboBox();

            this.m_comboBoxFontSize.Items.Clear();
            this.m_comboBoxFontSize.Items.Add("5");
            this.m_comboBoxFontSize.Items.Add("7");
            this.m_comboBoxFontSize.Items.Add("9");
            this.m_comboBoxFontSize.Items.Add("10");
            this.m_comboBoxFontSize.Items.Add("10.5");
            this.m_comboBoxFontSize.Items.Add("11");
            this.m_comboBoxFontSize.Items.Add("12");
            this.m_comboBoxFontSize.Items.Add("14");
            this.m_comboBoxFontSize.Items.Add("16");
            this.m_comboBoxFontSize.Items.Add("18");
            this.m_comboBoxFontSize.Items.Add("20");
            this.m_comboBoxFontSize.Items.Add("22");
            this.m_comboBoxFontSize.Items.Add("24");
            this.m_comboBoxFontSize.Items.Add("26");
            this.m_comboBoxFontSize.Items.Add("28");
            this.m_comboBoxFontSize.Items.Add("36");
            this.m_comboBoxFontSize.Items.Add("48");
            this.m_comboBoxFontSize.Items.Add("72");

            // Each ComboBoxItem pairs a setting value with its localized caption, and the handlers
            // cast SelectedItem back to read Data. The order of Add calls must match the indices
            // used by the Initialize helpers above, or loading would select the wrong entry.
            this.m_comboBoxColourMode.Items.Clear();
            this.m_comboBoxColourMode.Items.Add(new ComboBoxItem<ColourModeChart>(ColourModeChart.DayBright, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DayBright));
            this.m_comboBoxColourMode.Items.Add(new ComboBoxItem<ColourModeChart>(ColourModeChart.Dusk, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_Dusk));
            this.m_comboBoxColourMode.Items.Add(new ComboBoxItem<ColourModeChart>(ColourModeChart.Night, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_Night));

            // True is added before false here, which is why InitializeComboBoxDisplayMarkerType
            // maps true to index 0.
            this.m_comboBoxDisplayMarkerType.Items.Clear();
            this.m_comboBoxDisplayMarkerType.Items.Add(new ComboBoxItem<bool>(true, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_SimplifiedMarker));
            this.m_comboBoxDisplayMarkerType.Items.Add(new ComboBoxItem<bool>(false, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_TraditionalMarker));

            // False is added first here, which is the reverse of the marker combo.
            this.m_comboBoxAreaBoundaryType.Items.Clear();
            this.m_comboBoxAreaBoundaryType.Items.Add(new ComboBoxItem<bool>(false, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_NormalBoundary));
            this.m_comboBoxAreaBoundaryType.Items.Add(new ComboBoxItem<bool>(true, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_SymbolizedAreaBoundary));

            // Four shades maps to false and two shades to true, matching the DisplayTwoShades
            // property.
            this.m_comboBoxDepthColorMode.Items.Clear();
            this.m_comboBoxDepthColorMode.Items.Add(new ComboBoxItem<bool>(false, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_FourShades));
            this.m_comboBoxDepthColorMode.Items.Add(new ComboBoxItem<bool>(true, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_TwoShades));

            // The unit captions come from the general resources rather than the chart module
            // resources.
            this.m_comboBoxDepthUnit.Items.Clear();
            this.m_comboBoxDepthUnit.Items.Add(new ComboBoxItem<Unit>(Unit.Decimeter, SuperMap.Desktop.Properties.Resources.String_DistanceUnit_Decimeter));
            this.m_comboBoxDepthUnit.Items.Add(new ComboBoxItem<Unit>(Unit.Meter, SuperMap.Desktop.Properties.Resources.String_DistanceUnit_Meter));
            this.m_comboBoxDepthUnit.Items.Add(new ComboBoxItem<Unit>(Unit.Inch, SuperMap.Desktop.Properties.Resources.String_DistanceUnit_Inch));

            // These are only presets. The combo is editable, so typed values outside this list
            // reach the setting through the Validated handler.
            this.m_comboBoxSafetyDepth.Items.Clear();
            this.m_comboBoxSafetyDepth.Items.Add("10");
            this.m_comboBoxSafetyDepth.Items.Add("15");
            this.m_comboBoxSafetyDepth.Items.Add("20");
            this.m_comboBoxSafetyDepth.Items.Add("30");

            this.m_comboBoxSafetyContour.Items.Clear();
            this.m_comboBoxSafetyContour.Items.Add("5");
            this.m_comboBoxSafetyContour.Items.Add("10");
            this.m_comboBoxSafetyContour.Items.Add("15");
            this.m_comboBoxSafetyContour.Items.Add("20");

            this.m_comboBoxShallowContour.Items.Clear();
            this.m_comboBoxShallowContour.Items.Add("2");
            this.m_comboBoxShallowContour.Items.Add("4");
            this.m_comboBoxShallowContour.Items.Add("6");
            this.m_comboBoxShallowContour.Items.Add("8");

            this.m_comboBoxDeepContour.Items.Clear();
            this.m_comboBoxDeepContour.Items.Add("20");
            this.m_comboBoxDeepContour.Items.Add("25");
            this.m_comboBoxDeepContour.Items.Add("30");
            this.m_comboBoxDeepContour.Items.Add("40");

            // Other must stay in the item carrying DisplayModeChart.Other, because
            // SetControlsEnabled compares the selected Data against that value.
            this.m_comboBoxDisplayMode.Items.Clear();
            this.m_comboBoxDisplayMode.Items.Add(new ComboBoxItem<DisplayModeChart>(DisplayModeChart.Basic, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayModeBasic));
            this.m_comboBoxDisplayMode.Items.Add(new ComboBoxItem<DisplayModeChart>(DisplayModeChart.Standard, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayModeStandard));
            this.m_comboBoxDisplayMode.Items.Add(new ComboBoxItem<DisplayModeChart>(DisplayModeChart.Other, SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayModeOther));
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the placeholder English captions from the designer with localized resource
            // strings for every group, label, check box and button.
            this.m_groupBoxDisplaySetting.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_GroupDisplaySetting;
            this.m_labelDisplayType.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayType;
            this.m_labelFont.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_Font;
            this.m_labelFontSize.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_FontSize;
            this.m_labelColourMode.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_ColourMode;
            this.m_labelDisplayMarkerType.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayMarkerType;
            this.m_labelAreaBoundaryType.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_AreaBoundaryType;

            this.m_groupBoxDepth.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_GroupDepthSetting;
            this.m_labelDepthColorMode.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DepthColorMode;
            this.m_labelDepthUnit.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DepthUnit;
            this.m_labelSafetyDepth.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_SafetyDepth;
            this.m_labelSafetyContour.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_SafetyContour;
            this.m_labelShallowContour.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_ShallowContour;
            this.m_labelDeepContour.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DeepContour;

            this.m_groupBoxDisplayFilter.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_GroupDisplayFilter;
            this.m_labelDisplayMode.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayMode;
            this.m_buttonElementsSetting.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_ElementSetting;
            this.m_checkBoxIsShowMetaObject.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_ShowMetaObject;
            this.m_checkBoxDisplaySounding.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplaySounding;
            this.m_checkBoxDisplayCellName.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayCellName;
            this.m_checkBoxDisplayTextMessage.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayTextMessage;
            this.m_checkBoxLocalizationDisplayText.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_LocalizationDisplayText;
            this.m_checkBoxDisplayLowAccurateMarker.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayLowAccurateMarker;
            this.m_checkBoxMinVisibleScaleEnabled.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_MinVisibleScaleEnabled;
            this.m_checkBoxDisplaySafetyContourLabel.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplaySafetyContourLabel;
            this.m_checkBoxDisplayOtherContourLabel.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ChartProperty_DisplayOtherContourLabel;
            // The auto-refresh caption and the Apply caption come from shared core and general
            // resources, not from the chart module.
            this.m_checkBoxIsAutoRefresh.Text = SuperMap.Desktop.Properties.CoreResources.String_RefreshAtOnce;
            this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegisterEvents()
        {
            //海图显示设置
            this.m_comboBoxDisplayType.Validated += new EventHandler(m_comboBoxDisplayType_TextValidated);
            // Editable combos get two handlers. SelectedIndexChanged catches a pick from the list,
            // and Validated catches typed text once focus leaves the box. Both lead to the same
            // setting property.
            this.m_comboBoxDisplayType.SelectedIndexChanged += new EventHandler(m_comboBoxDisplayType_SelectedIndexChanged);
            this.m_comboBoxFont.SelectedIndexChanged += new EventHandler(m_comboBoxFont_SelectedIndexChanged);
            this.m_comboBoxFontSize.Validated += new EventHandler(m_comboBoxFontSize_TextValidated);
            this.m_comboBoxFontSize.SelectedIndexChanged += new EventHandler(m_comboBoxFontSize_SelectedIndexChanged);
            this.m_comboBoxColourMode.SelectedIndexChanged += new EventHandler(m_comboBoxColourMode_SelectedIndexChanged);
            this.m_comboBoxDisplayMarkerType.SelectedIndexChanged += new EventHandler(m_comboBoxDisplayMarkerType_SelectedIndexChanged);
            this.m_comboBoxAreaBoundaryType.SelectedIndexChanged += new EventHandler(m_comboBoxAreaBoundaryType_SelectedIndexChanged);

            //深度设置
            this.m_comboBoxDepthColorMode.SelectedIndexChanged += new EventHandler(m_comboBoxDepthColorMode_SelectedIndexChanged);
            this.m_comboBoxDepthUnit.SelectedIndexChanged += new EventHandler(m_comboBoxDepthUnit_SelectedIndexChanged);
            this.m_comboBoxSafetyDepth.Validated += new EventHandler(m_comboBoxSafetyDepth_TextValidated);
            this.m_comboBoxSafetyDepth.SelectedIndexChanged += new EventHandler(m_comboBoxSafetyDepth_SelectedIndexChanged);
            this.m_comboBoxSafetyContour.Validated += new EventHandler(m_comboBoxSafetyContour_TextValidated);
            this.m_comboBoxSafetyContour.SelectedIndexChanged += new EventHandler(m_comboBoxSafetyContour_SelectedIndexChanged);
            this.m_comboBoxShallowContour.Validated += new EventHandler(m_comboBoxShallowContour_TextValidated);
            this.m_comboBoxShallowContour.SelectedIndexChanged += new EventHandler(m_comboBoxShallowContour_SelectedIndexChanged);
            this.m_comboBoxDeepContour.Validated += new EventHandler(m_comboBoxDeepContour_TextValidated);
            this.m_comboBoxDeepContour.SelectedIndexChanged += new EventHandler(m_comboBoxDeepContour_SelectedIndexChanged);
            // All check boxes follow the same pattern: their CheckedChanged handlers either push
            // the value to the setting or mark the panel as modified.
            this.m_checkBoxIsShowMetaObject.CheckedChanged += new EventHandler(m_checkBoxIsShowMetaObject_CheckedChanged);
            this.m_checkBoxDisplaySounding.CheckedChanged += new EventHandler(m_checkBoxDisplaySounding_CheckedChanged);
            this.m_checkBoxDisplayCellName.CheckedChanged += new EventHandler(m_checkBoxDisplayCellName_CheckedChanged);
            this.m_checkBoxDisplayTextMessage.CheckedChanged += new EventHandler(m_checkBoxDisplayTextMessage_CheckedChanged);
            this.m_checkBoxLocalizationDisplayText.CheckedChanged += new EventHandler(m_checkBoxLocalizationDisplayText_CheckedChanged);
            this.m_checkBoxDisplayLowAccurateMarker.CheckedChanged += new EventHandler(m_checkBoxDisplayLowAccurateMarker_CheckedChanged);
            this.m_checkBoxMinVisibleScaleEnabled.CheckedChanged += new EventHandler(m_checkBoxMinVisibleScaleEnabled_CheckedChanged);
            this.m_checkBoxDisplaySafetyContourLabel.CheckedChanged += new EventHandler(m_checkBoxDisplaySafetyContourLabel_CheckedChanged);
            this.m_checkBoxDisplayOtherContourLabel.CheckedChanged += new EventHandler(m_checkBoxDisplayOtherContourLabel_CheckedChanged);
            this.m_comboBoxDisplayMode.SelectedIndexChanged += new EventHandler(m_comboBoxDisplayMode_SelectedIndexChanged);
            // The elements button only opens a separate dialog; it does not read or write this
            // panel's controls.
            this.m_buttonElementsSetting.Click += new EventHandler(m_buttonElementsSetting_Click);

            // Apply is wired here. The auto-refresh check box handler is wired in the designer
            // file instead.
            this.m_buttonApply.Click += new EventHandler(m_buttonApply_Click);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 当前海图属性对应的地图
        /// </summary>
        public IFormMap FormMap
        {
            // Returns the form whose map is being edited. It may be null before assignment.
            get { return m_form; }
            // Swapping forms moves the layer event subscriptions from the old map to the new one,
            // then decides whether the panel is shown based on the new map's content.
            set
            {
                try
                {
                    // The old form's handlers are removed only when its map is still reachable, so
                    // a form whose MapControl or Map is already gone is skipped.
                    if (m_form != null && m_form.MapControl != null && m_form.MapControl.Map != null)
                    {
                        m_form.MapControl.Map.Layers.LayerAdded -= Layers_LayerAdded;
                        m_form.MapControl.Map.Layers.LayerRemoved -= Layers_LayerRemoved;
                    }
                    m_form = value;
                    if (m_form != null)
                    {
                        // Removing before adding means that assigning the same form twice still
                        // leaves exactly one subscription to each event.
                        m_form.MapControl.Map.Layers.LayerAdded -= Layers_LayerAdded;
                        m_form.MapControl.Map.Layers.LayerRemoved -= Layers_LayerRemoved;
                        m_form.MapControl.Map.Layers.LayerAdded += Layers_LayerAdded;
                        m_form.MapControl.Map.Layers.LayerRemoved += Layers_LayerRemoved;
                        // The controls are loaded only when the map holds a chart layer. Otherwise
                        // the panel is hidden and the controls keep their old values.
                        if (m_form.MapControl.Map.ContainLayerChart())
                        {
                            m_panelContainer.Visible = true;
                            InitializeControlsByMap();
                        }
                        else
                        {
                            m_panelContainer.Visible = false;
                        }
                    }
                    else
                    {
                        // Clearing the form hides the panel. The controls are not reset.
                        this.m_panelContainer.Visible = false;
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        /// <summary>
        /// Runs after any layer is removed and checks again whether chart layers remain. If the
        /// panel is already visible, the controls are not reloaded, so unapplied edits survive the
        /// removal of a non-chart layer.
        /// </summary>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                if (m_form.MapControl.Map.ContainLayerChart())
                {

                    if (!m_panelContainer.Visible)
                    {
                        m_panelContainer.Visible = true;
                        InitializeControlsByMap();
                    }
                }
                else
                {
                    // The last chart layer is gone, so the panel hides. The next chart layer to
                    // appear will reload the controls.
                    m_panelContainer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This mirrors the removal handler. The first chart layer added to a map without one shows
        /// the panel and loads the controls. Further chart layers leave the current controls
        /// untouched.
        /// </summary>
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            if (m_form.MapControl.Map.ContainLayerChart())
            {
                if (!m_panelContainer.Visible)
                {
                    m_panelContainer.Visible = true;
                    InitializeControlsByMap();
                }
            }
            else
            {
                m_panelContainer.Visible = false;
            }
        }

        /// <summary>
        /// 得到海图设置
        /// </summary>
        private ChartSetting ChartSetting
        {
            // Reads the map's setting afresh on every access through m_form. It returns null when
            // no form is attached.
            get
            {
                ChartSetting chartSetting = null;
                if (m_form != null)
                {
                    chartSetting = m_form.MapControl.Map.ChartSetting;
                }
                return chartSetting;
            }
        }

        /// <summary>
        /// 是否自动刷新
        /// </summary>
        private bool IsAutoRefresh
        {
            get
            {
                // Auto-refresh is read live from the check box each time, so toggling it changes
                // how the next edit is handled.
                return this.m_checkBoxIsAutoRefresh.Checked;
            }
        }

        /// <summary>
        /// 是否修改
        /// </summary>
        private bool SetModifiedState
        {
            // This is a write-only latch. True sets m_isModified, but false never clears it; false
            // only re-syncs the Apply button with the existing flag. For example, changing the
            // font sets the flag, and changing it back passes false, yet Apply stays enabled. Only
            // Apply or a reload resets the flag.
            set
            {
                if (value)
                {
                    m_isModified = value;
                }
                this.m_buttonApply.Enabled = m_isModified;
            }
        }
        #endregion


        /// <summary>
        /// 更新海图设置
        /// </summary>
        private void RefreshChartSetting()
        {
            // Copies every control into the setting in one pass and redraws once. It is used by
            // Apply. Check boxes are copied first, then the parsed depth values. If a numeric
            // conversion throws, the assignments already made stay in place and the redraw is
            // skipped.
            if (this.ChartSetting != null)
            {

                // The display mode is written first, so the check boxes that depend on it are
                // stored with the mode already set.
                ChartSetting.DisplayModeChart = ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data;
                ChartSetting.DisplayOtherContourLabel = this.m_checkBoxDisplayOtherContourLabel.Checked;
                ChartSetting.DisplaySafetyContourLabel = this.m_checkBoxDisplaySafetyContourLabel.Checked;
                ChartSetting.IsMinVisibleScaleEnabled = this.m_checkBoxMinVisibleScaleEnabled.Checked;
                ChartSetting.DisplayLowAccurateMarker = this.m_checkBoxDisplayLowAccurateMarker.Checked;
                ChartSetting.IsLocalizationDisplayText = this.m_checkBoxLocalizationDisplayText.Checked;
                ChartSetting.DisplayTextMessage = this.m_checkBoxDisplayTextMessage.Checked;
                ChartSetting.IsDisplayCellName = this.m_checkBoxDisplayCellName.Checked;
                ChartSetting.DisplaySounding = this.m_checkBoxDisplaySounding.Checked;
                ChartSetting.IsDisplayMetaObject = this.m_checkBoxIsShowMetaObject.Checked;

                ChartSetting.DeepContour = Convert.ToDouble(this.m_comboBoxDeepContour.Text.Trim());
                ChartSetting.ShallowContour = Convert.ToDouble(this.m_comboBoxShallowContour.Text.Trim());
                ChartSetting.SafetyContour = Convert.ToDouble(this.m_comboBoxSafetyContour.Text.Trim());
                ChartSetting.SafetyDepth = Convert.ToDouble(this.m_comboBoxSafetyDepth.Text.Trim());
                // These casts depend on each drop-down having a selected item.
                ChartSetting.DepthUnit = ((ComboBoxItem<Unit>)this.m_comboBoxDepthUnit.SelectedItem).Data;
                ChartSetting.DisplayTwoShades = ((ComboBoxItem<bool>)this.m_comboBoxDepthColorMode.SelectedItem).Data;

                ChartSetting.IsSymbolizedAreaBoundary = ((ComboBoxItem<bool>)this.m_comboBoxAreaBoundaryType.SelectedItem).Data;
                ChartSetting.IsSimplifiedMarker = ((ComboBoxItem<bool>)this.m_comboBoxDisplayMarkerType.SelectedItem).Data;

                ChartSetting.ColourModeChart = ((ComboBoxItem<ColourModeChart>)this.m_comboBoxColourMode.SelectedItem).Data;

                // The font size text is parsed the same way as the depth values. The font name and
                // display type are copied as plain strings.
                ChartSetting.FontSize = Convert.ToDouble(this.m_comboBoxFontSize.Text.Trim());
                ChartSetting.FontName = this.m_comboBoxFont.SelectedFontFamily;
                ChartSetting.DisplayTypeName = this.m_comboBoxDisplayType.Text;

                RefreshMap();
            }
        }

        private void RefreshMap()
        {
            // Redraws through the FormMap property, so it always targets the currently attached
            // form.
            this.FormMap.MapControl.Map.Refresh();
        }

        #region 事件处理
        /// <summary>
        /// Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonElementsSetting_Click(object sender, EventArgs e)
        {
            // Opens the element filter dialog modally. Use of the function is recorded only after
            // the dialog closes. Nothing here reads the dialog's result or redraws the map.
            try
            {
                _FormChartDisplaySetting frmSetting = new _FormChartDisplaySetting();
                frmSetting.ShowDialog();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplaySetting);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplaySetting);
            }
        }

        /// <summary>
        /// 显示模式切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the pattern every handler below follows. Changes made during a load are
            // ignored. Otherwise the function use is recorded, and then the new value is either
            // written and drawn at once, or compared with the stored value to drive the Apply
            // button. Exceptions are logged under the function's ID.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayBasic);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayModeChart = ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        // For example, with Standard stored and Other picked, the comparison gives
                        // true and Apply is enabled. Picking Standard again gives false, but the
                        // latch keeps Apply enabled.
                        SetModifiedState = ChartSetting.DisplayModeChart != ((ComboBoxItem<DisplayModeChart>)this.m_comboBoxDisplayMode.SelectedItem).Data;
                    }
                    // Runs in both branches, so the dependent check boxes enable or disable as
                    // soon as the mode changes, even before the change is applied.
                    SetControlsEnabled();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayBasic);
            }
        }

        /// <summary>
        /// DisplayOtherContourLabel 筛选项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplayOtherContourLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Pushes the other-contour label flag directly, or flags a difference from the stored
            // value when auto-refresh is off.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayOtherContourLabel);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayOtherContourLabel = this.m_checkBoxDisplayOtherContourLabel.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayOtherContourLabel != this.m_checkBoxDisplayOtherContourLabel.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayOtherContourLabel);
            }
        }

        /// <summary>
        /// 海图：DisplaySafetyContourLabel 复选框选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplaySafetyContourLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the safety contour label flag: write and redraw, or compare against
            // the stored flag.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplaySafetyContourLabel);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplaySafetyContourLabel = this.m_checkBoxDisplaySafetyContourLabel.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplaySafetyContourLabel != this.m_checkBoxDisplaySafetyContourLabel.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplaySafetyContourLabel);
            }
        }

        /// <summary>
        /// 海图：MinVisibleScaleEnabled Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxMinVisibleScaleEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the minimum visible scale flag.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartMinVisibleScaleEnabled);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsMinVisibleScaleEnabled = this.m_checkBoxMinVisibleScaleEnabled.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsMinVisibleScaleEnabled != this.m_checkBoxMinVisibleScaleEnabled.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartMinVisibleScaleEnabled);
            }
        }

        /// <summary>
        /// 海图：DisplayLowAccurateMarker Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplayLowAccurateMarker_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the low-accuracy marker flag.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayLowAccurateMarker);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayLowAccurateMarker = this.m_checkBoxDisplayLowAccurateMarker.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayLowAccurateMarker != this.m_checkBoxDisplayLowAccurateMarker.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayLowAccurateMarker);
            }
        }

        /// <summary>
        /// 海图：LocalizationDisplayText Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxLocalizationDisplayText_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the localized text flag. This box is editable only while
            // DisplayTextMessage is checked.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartLocalizationDisplayText);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsLocalizationDisplayText = this.m_checkBoxLocalizationDisplayText.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsLocalizationDisplayText != this.m_checkBoxLocalizationDisplayText.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartLocalizationDisplayText);
            }
        }

        /// <summary>
        /// 海图：DisplayTextMessage Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplayTextMessage_CheckedChanged(object sender, EventArgs e)
        {
            // Besides storing or comparing the flag, this handler re-evaluates enablement
            // afterwards, because the localization check box depends on this one.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayTextMessage);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayTextMessage = this.m_checkBoxDisplayTextMessage.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayTextMessage != this.m_checkBoxDisplayTextMessage.Checked;
                    }
                    SetControlsEnabled();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayTextMessage);
            }
        }

        /// <summary>
        /// 海图：DisplayCellName Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplayCellName_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the cell name flag.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayCellName);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsDisplayCellName = this.m_checkBoxDisplayCellName.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsDisplayCellName != this.m_checkBoxDisplayCellName.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayCellName);
            }
        }

        /// <summary>
        /// 海图：DisplaySounding Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDisplaySounding_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the sounding flag. The box can only be changed while the display mode
            // is Other.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplaySounding);
                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplaySounding = this.m_checkBoxDisplaySounding.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplaySounding != this.m_checkBoxDisplaySounding.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplaySounding);
            }
        }

        /// <summary>
        /// 海图：IsShowMetaObject Other属性中的筛选选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxIsShowMetaObject_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow for the meta object flag, which is also enabled only in the Other mode.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayMetaObject);
                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsDisplayMetaObject = this.m_checkBoxIsShowMetaObject.Checked;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsDisplayMetaObject != this.m_checkBoxIsShowMetaObject.Checked;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayMetaObject);
            }
        }

        /// <summary>
        /// 深等高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDeepContour_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDeepContour);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DeepContour = Convert.ToDouble(this.m_comboBoxDeepContour.Text.Trim());
                        RefreshMap();
                    }
                    else
                    {
                        // object.Equals boxes both doubles and compares their values, so a stored
                        // 25 and a parsed "25" count as equal and do not set the latch.
                        SetModifiedState = !object.Equals(ChartSetting.DeepContour, Convert.ToDouble(this.m_comboBoxDeepContour.Text.Trim()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDeepContour);
            }
        }
        /// <summary>
        /// 深等高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDeepContour_TextValidated(object sender, EventArgs e)
        {
            // Runs when focus leaves the box after typing. Nothing happens during a load or
            // without a setting. Text that does not parse falls back to the stored value.
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDeepContour);

                    double value = ChartSetting.DeepContour;
                    try
                    {
                        // On success the typed number is used as is. No range or ordering against
                        // the other contours is checked here.
                        value = double.Parse(m_comboBoxDeepContour.Text.Trim());
                    }
                    catch
                    {
                        // For example, with 30 stored and "abc" typed, the text is reset to "30"
                        // and 30 is used. The comparison below is then false, so this typo adds no
                        // pending change.
                        value = ChartSetting.DeepContour;
                        this.m_comboBoxDeepContour.Text = value.ToString();
                    }

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DeepContour = value;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.DeepContour, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDeepContour);
            }
        }
        /// <summary>
        /// 浅等高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxShallowContour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a shallow contour pick from the list, with the same parse-and-store or
            // compare flow as the deep contour.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartShallowContour);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.ShallowContour = Convert.ToDouble(this.m_comboBoxShallowContour.Text.Trim());
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.ShallowContour, Convert.ToDouble(this.m_comboBoxShallowContour.Text.Trim()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartShallowContour);
            }
        }
        /// <summary>
        /// 浅等高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxShallowContour_TextValidated(object sender, EventArgs e)
        {
            // Typed shallow contour text is validated like the deep contour: parse it, or restore
            // the stored value on failure.
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartShallowContour);

                    double value = ChartSetting.ShallowContour;
                    try
                    {
                        value = double.Parse(m_comboBoxShallowContour.Text.Trim());
                    }
                    catch
                    {
                        value = ChartSetting.ShallowContour;
                        this.m_comboBoxShallowContour.Text = value.ToString();
                    }

                    if (IsAutoRefresh)
                    {
                        ChartSetting.ShallowContour = value;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.ShallowContour, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartShallowContour);
            }
        }
        /// <summary>
        /// 等安全高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSafetyContour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a safety contour pick from the list.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSafetyContour);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.SafetyContour = Convert.ToDouble(this.m_comboBoxSafetyContour.Text.Trim());
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.SafetyContour, Convert.ToDouble(this.m_comboBoxSafetyContour.Text.Trim()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSafetyContour);
            }
        }
        /// <summary>
        /// 等安全高线属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSafetyContour_TextValidated(object sender, EventArgs e)
        {
            // Typed safety contour text is parsed, or reset to the stored value when parsing
            // fails.
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSafetyContour);

                    double value = ChartSetting.SafetyContour;
                    try
                    {
                        value = double.Parse(m_comboBoxSafetyContour.Text.Trim());
                    }
                    catch
                    {
                        value = ChartSetting.SafetyContour;
                        this.m_comboBoxSafetyContour.Text = value.ToString();
                    }

                    if (IsAutoRefresh)
                    {
                        ChartSetting.SafetyContour = value;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.SafetyContour, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSafetyContour);
            }
        }
        /// <summary>
        /// 等安全水深属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSafetyDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a safety depth pick from the list.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSafetyDepth);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.SafetyDepth = Convert.ToDouble(this.m_comboBoxSafetyDepth.Text.Trim());
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.SafetyDepth, Convert.ToDouble(this.m_comboBoxSafetyDepth.Text.Trim()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSafetyDepth);
            }
        }
        /// <summary>
        /// 等安全水深属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSafetyDepth_TextValidated(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSafetyDepth);

                    double value = ChartSetting.SafetyDepth;
                    try
                    {
                        value = Convert.ToDouble(m_comboBoxSafetyDepth.Text.Trim());
                    }
                    catch
                    {
                        value = ChartSetting.SafetyDepth;
                        this.m_comboBoxSafetyDepth.Text = value.ToString();
                    }

                    // ChartSetting is already known to be non-null here, so this branch depends
                    // only on auto-refresh.
                    if (IsAutoRefresh && this.ChartSetting != null)
                    {
                        ChartSetting.SafetyDepth = value;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.SafetyDepth, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSafetyDepth);
            }
        }

        /// <summary>
        /// 单位属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDepthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new unit comes from the selected item's Data, not from its caption text.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDepthUnit);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DepthUnit = ((ComboBoxItem<Unit>)this.m_comboBoxDepthUnit.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DepthUnit != ((ComboBoxItem<Unit>)this.m_comboBoxDepthUnit.SelectedItem).Data;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDepthUnit);
            }
        }
        /// <summary>
        /// 深度颜色模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDepthColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's bool becomes DisplayTwoShades: index 1 gives true and index 0
            // gives false.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDepthColorMode);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayTwoShades = ((ComboBoxItem<bool>)this.m_comboBoxDepthColorMode.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayTwoShades != ((ComboBoxItem<bool>)this.m_comboBoxDepthColorMode.SelectedItem).Data;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDepthColorMode);
            }
        }
        /// <summary>
        /// 区域边界类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxAreaBoundaryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's bool becomes IsSymbolizedAreaBoundary. The normal boundary item
            // carries false.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSymbolizedAreaBoundary);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsSymbolizedAreaBoundary = ((ComboBoxItem<bool>)this.m_comboBoxAreaBoundaryType.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsSymbolizedAreaBoundary != ((ComboBoxItem<bool>)this.m_comboBoxAreaBoundaryType.SelectedItem).Data;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSymbolizedAreaBoundary);
            }
        }
        /// <summary>
        /// 水深点标注类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDisplayMarkerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's bool becomes IsSimplifiedMarker. The first item carries true.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartSimplifiedMarker);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.IsSimplifiedMarker = ((ComboBoxItem<bool>)this.m_comboBoxDisplayMarkerType.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.IsSimplifiedMarker != ((ComboBoxItem<bool>)this.m_comboBoxDisplayMarkerType.SelectedItem).Data;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartSimplifiedMarker);
            }
        }
        /// <summary>
        /// 海图显示的颜色模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxColourMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected enum value goes straight into ColourModeChart, or is compared with the
            // stored mode.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartColourMode);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.ColourModeChart = ((ComboBoxItem<ColourModeChart>)this.m_comboBoxColourMode.SelectedItem).Data;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.ColourModeChart != ((ComboBoxItem<ColourModeChart>)this.m_comboBoxColourMode.SelectedItem).Data;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartColourMode);
            }
        }
        /// <summary>
        /// 海图显示的字体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a font size picked from the preset list. Presets are never negative, so no
            // sign check is needed on this path.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFontSize);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.FontSize = Convert.ToDouble(this.m_comboBoxFontSize.Text.Trim());
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.FontSize, Convert.ToDouble(this.m_comboBoxFontSize.Text.Trim()));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFontSize);
            }
        }

        /// <summary>
        /// Validates typed font size text when focus leaves the box. Unparsable or negative text
        /// reverts to the stored size.
        /// </summary>
        private void m_comboBoxFontSize_TextValidated(object sender, EventArgs e)
        {
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFontSize);

                    double value = ChartSetting.FontSize;
                    try
                    {
                        value = double.Parse(m_comboBoxFontSize.Text.Trim());
                        // A negative size such as "-3" is rejected the same way as text that does
                        // not parse. Zero is accepted.
                        if (value < 0)
                        {
                            value = ChartSetting.FontSize;
                            this.m_comboBoxFontSize.Text = value.ToString();
                        }
                    }
                    catch
                    {
                        // A parse failure restores the stored size in the box, so the comparison
                        // below finds no difference.
                        value = ChartSetting.FontSize;
                        this.m_comboBoxFontSize.Text = value.ToString();
                    }

                    if (IsAutoRefresh)
                    {
                        ChartSetting.FontSize = value;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = !object.Equals(ChartSetting.FontSize, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFontSize);
            }
        }
        /// <summary>
        /// 海图的字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Font names are compared as strings. Selecting the font already stored sends false to
            // the latch.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFont);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.FontName = this.m_comboBoxFont.SelectedFontFamily;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.FontName != m_comboBoxFont.SelectedFontFamily;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFont);
            }
        }
        /// <summary>
        /// 海图类型选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDisplayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking from the list stores the item text as the display type name.
            try
            {
                if (!m_isInitial)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayType);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayTypeName = this.m_comboBoxDisplayType.Text;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayTypeName != this.m_comboBoxDisplayType.Text;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayType);
            }
        }
        /// <summary>
        /// 海图类型选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDisplayType_TextValidated(object sender, EventArgs e)
        {
            // Typed display type text is not checked against the preset names. Any text, even one
            // outside the three presets, is stored or compared as is.
            try
            {
                if (!m_isInitial && this.ChartSetting != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayType);

                    if (IsAutoRefresh)
                    {
                        ChartSetting.DisplayTypeName = this.m_comboBoxDisplayType.Text;
                        RefreshMap();
                    }
                    else
                    {
                        SetModifiedState = ChartSetting.DisplayTypeName != this.m_comboBoxDisplayType.Text;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayType);
            }
        }
        /// <summary>
        /// 点击应用按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            // Pushes every control into the setting through RefreshChartSetting, then clears the
            // pending state. If RefreshChartSetting throws, the reset is skipped and Apply stays
            // enabled.
            try
            {
                RefreshChartSetting();

                m_isModified = false;
                this.m_buttonApply.Enabled = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }
        /// <summary>
        /// Turning auto-refresh on first applies any pending edits through the Apply handler, so
        /// nothing edited while it was off is left behind.
        /// </summary>
        private void m_checkBoxIsAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_checkBoxIsAutoRefresh.Checked)
            {
                m_buttonApply_Click(sender, e);
            }
            // Apply can be pressed only while auto-refresh is off. Turning auto-refresh off
            // enables it even when nothing is pending, and m_isModified is left as it was.
            this.m_buttonApply.Enabled = !this.m_checkBoxIsAutoRefresh.Checked;
        }
        #endregion
    }
}
