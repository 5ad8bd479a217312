/*
 * Lets the user pick a predefined projected coordinate system or define a custom one by projection
 * type, unit and projection parameters. The constructor fills three combo boxes and sets input
 * ranges. Selecting a coordinate system type builds m_prjCoordSys, allows editing only for
 * user-defined systems, and pushes that system's projection, unit and parameters into the sub
 * controls. Those pushes fire the projection and unit handlers, which keep m_projection and
 * m_paramsArry in step. GetResultParamArry later copies the inputs into a caller's
 * ProjectionParamsArry. Almost every method wraps its body in an empty catch, so a failing step
 * leaves the remaining steps of that method undone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 坐标系控件
    /// </summary>
    partial class UserDefinitionCoordinateSystemControl : UIUserControl
    {
        /// <summary>
        /// Runs InitializeComponent first so every control exists, then InitializeControlsText
        /// replaces the designer placeholder texts before the lists are filled.
        /// </summary>
        public UserDefinitionCoordinateSystemControl()
        {
            InitializeComponent();
            InitializeControlsText();
            try
            {
                // Must be created before the combo boxes are filled: setting the unit selection
                // fires m_comboBoxUnitType_SelectedIndexChanged, which writes into m_paramsArry.
                m_paramsArry = new ProjectionParamsArry();
                InitializePrjCoordSysTypeComboBox();        //初始化自定义投影坐标下拉列表
                InitializeProjectionTypeComboBox();         //初始化投影类型下拉列表
                InitializeUnitTypeComboBox();               //初始化单位类型下拉列表
                // The designer already checks this button, so the value does not change and
                // CheckedChanged is not raised; the DMS controls keep IsDDMMSSMode false from the
                // designer.
                m_radioButtonDegree.Checked = true;
                // False easting and northing accept values from -1e11 to 1e11; the scale factor is
                // kept between 0 and 1, with the designer default of 1 sitting on the upper bound.
                this.m_textBoxY.MinValue = -100000000000;
                this.m_textBoxY.MaxValue = 100000000000;
                this.m_textBoxX.MinValue = -100000000000;
                this.m_textBoxX.MaxValue = 100000000000;
                this.m_textBoxscale.MinValue = 0;
                this.m_textBoxscale.MaxValue = 1;
                // Azimuth and all latitude inputs are limited to 90 and -90 degrees, and the two
                // point longitudes and the central meridian to 180 and -180.
                this.m_dmsWindowControlAngle.SetLimit(90,-90);
                this.m_dmsWindowControlSecondLongitude.SetLimit(180,-180);
                this.m_dmsWindowControlFirstLongitude.SetLimit(180,-180);
                this.m_dmsWindowControlSecondlatitude.SetLimit(90, -90);
                this.m_dmsWindowControlFirstlatitude.SetLimit(90, -90);
                this.m_dmsWindowControlWeft.SetLimit(90, -90);
                this.m_dmsWindowControlCenterWarp.SetLimit(180, -180);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets display texts from resource strings; the degree label comes from the
        /// application-wide resources while all others come from ControlsResources.
        /// </summary>
        private void InitializeControlsText()
        {
            try
            {
                m_radioButtonDMS.Text = ControlsResources.String_DMSFormat;
                m_radioButtonDegree.Text = SuperMap.Desktop.Properties.Resources.String_AngleUnit_Degree;
                m_labelFormat.Text = ControlsResources.String_ParameterFormat;
                m_labelName.Text = ControlsResources.String_Label_Name;
                m_tabPageCoordinate.Text = ControlsResources.String_PrjCoorSys;
                m_groupBoxGCS.Text = ControlsResources.String_GeoCoordSys;
                m_labelProjection.Text = ControlsResources.String_ProjectionType;
                m_labelUnit.Text = ControlsResources.String_CoorSysUnit;
                m_tabPageParam.Text = ControlsResources.String_PrjCoordSysParameters;
                m_labelscale.Text = ControlsResources.String_ScaleFactor;
                m_labelY.Text = ControlsResources.String_FalseNorthing;
                m_labelX.Text = ControlsResources.String_FalseEasting;
                m_labelAngle.Text = ControlsResources.String_Label_Azimuth;
                m_labelSecondLongitude.Text = ControlsResources.String_SecondPointLongitude;
                m_labelSecondlatitude.Text = ControlsResources.String_StandardParallel2;
                m_labelFirstLongitude.Text = ControlsResources.String_FirstPointLongitude;
                m_labelFirstlatitude.Text = ControlsResources.String_StandardParallel1;
                m_labelWeft.Text = ControlsResources.String_CentralParallel;
                m_labelCenterWarp.Text = ControlsResources.String_CentralMeridian;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the caller's object, not m_paramsArry. Angles are written as decimal-degree
        /// strings taken from CurrentDegree, whatever display mode is active, while the numeric
        /// boxes contribute their raw Text. m_projection is read here, so it must have been set by
        /// a projection type selection before this call.
        /// </summary>
        public void GetResultParamArry(ProjectionParamsArry paramers)
        {
            try
            {
                paramers.CentralMeridian = m_dmsWindowControlCenterWarp.CurrentDegree.ToString();
                paramers.CentralParallel = m_dmsWindowControlWeft.CurrentDegree.ToString();
                paramers.StandardParallel1 = m_dmsWindowControlFirstlatitude.CurrentDegree.ToString();
                paramers.StandardParallel2 = m_dmsWindowControlSecondlatitude.CurrentDegree.ToString();
                paramers.FirstPointLongitude = m_dmsWindowControlFirstLongitude.CurrentDegree.ToString();
                paramers.SecondPointLongitude = m_dmsWindowControlSecondLongitude.CurrentDegree.ToString();
                paramers.Azimuth = m_dmsWindowControlAngle.CurrentDegree.ToString();
                paramers.FalseNorthing = m_textBoxY.Text;
                paramers.ScaleFactor = this.m_textBoxscale.Text;
                paramers.FalseEasting = m_textBoxX.Text;
                paramers.ProjectionName = m_projection.Type.ToString();
                paramers.ProjectionTypeCode = (int)m_projection.Type;
                paramers.CoorUnit = m_comboBoxUnitType.Text;
                paramers.CoorSysCaption = m_comboBoxPrjCoordSysType.Text;
                // No item matching the typed text means the user has named a new system, so its
                // code is -1; otherwise the code comes from m_prjCoordSys, as set by the last
                // coordinate system selection.
                if (m_comboBoxPrjCoordSysType.FindString(m_comboBoxPrjCoordSysType.Text) == -1)
                {
                    paramers.CoorSysTypeCode = -1;
                }
                else
                {
                    paramers.CoorSysTypeCode = (int)m_prjCoordSys.Type;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 初始化控件上的数据
        /// </summary>
        /// <param name="prjCoordSys"></param>
        /// <param name="paramArry"></param>
        public void InitalizeControlParam(PrjCoordSys prjCoordSys, ProjectionParamsArry paramArry)
        {
            try
            {
                ///初始化投影坐标系名称
                if (prjCoordSys != null)
                {
                    // Predefined systems are looked up by the toolkit's display name, matching how
                    // InitializePrjCoordSysTypeComboBox labels its items; user-defined systems are
                    // looked up by their own Name.
                    string strCoordType = string.Empty;
                    if (prjCoordSys.Type != PrjCoordSysType.PCS_USER_DEFINED)
                    {
                        strCoordType = _Toolkit.GetPrjCoordSysName(prjCoordSys.Type);
                    }
                    else
                    {
                        strCoordType = prjCoordSys.Name;
                    }
                    int nFindIndex = m_comboBoxPrjCoordSysType.FindString(strCoordType);
                    if (nFindIndex == -1)
                    { //如果没有找到自定义坐标系类型的话，需要新建一个自定义坐标类型
                        // The new item carries the PrjCoordSys object itself as Data rather than
                        // an enum value, which is why
                        // m_comboBoxPrjCoordSysType_SelectedIndexChanged has a fallback cast.
                        ComboBoxItem item = new ComboBoxItem(prjCoordSys, prjCoordSys.Name);
                        nFindIndex = m_comboBoxPrjCoordSysType.Items.Add(item);
                        // Changes the caller's object. Because the item holds this same instance,
                        // the selection handler later reads its Type as PCS_USER_DEFINED and
                        // enables editing.
                        prjCoordSys.Type = PrjCoordSysType.PCS_USER_DEFINED;
                    }
                    //设置选中项
                    m_comboBoxPrjCoordSysType.SelectedIndex = nFindIndex;
                }
            }
            catch
            {
            }
        }
        private void InitalizeControlParam()
        { }
        /// <summary>
        /// 初始化投影坐标类型下拉列表
        /// </summary>
        private void InitializePrjCoordSysTypeComboBox()
        {
            try
            {
                // Offers every PrjCoordSysType value except EarthLongitudeLatitude and NonEarth;
                // each item's Data is the enum value, and its text is the toolkit display name.
                Array prjCoordSysTypeList = Enum.GetValues(typeof(PrjCoordSysType));
                ComboBoxItem comboBoxItem = null;
                for (int nItemCount = 0; nItemCount < prjCoordSysTypeList.Length; nItemCount++)
                {
                    PrjCoordSysType coordSysType = (PrjCoordSysType)prjCoordSysTypeList.GetValue(nItemCount);
                    if (coordSysType == PrjCoordSysType.EarthLongitudeLatitude || coordSysType == PrjCoordSysType.NonEarth)
                        continue;
                    comboBoxItem = new ComboBoxItem(coordSysType, _Toolkit.GetPrjCoordSysName(coordSysType));
                    if (comboBoxItem != null)
                    {
                        m_comboBoxPrjCoordSysType.Items.Add(comboBoxItem);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 初始化投影类型下拉列表
        /// </summary>
        private void InitializeProjectionTypeComboBox()
        {
            try
            {
                // Item text is the enum's ToString, which InitalizeSubControl relies on when it
                // searches by Projection.Type.ToString().
                ProjectionType[] prjTypes = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.GetProjectionTypeList();
                ComboBoxItem comboBoxItem = null;
                for (int nItemCount = 0; nItemCount < prjTypes.Length; nItemCount++)
                {
                    comboBoxItem = new ComboBoxItem(prjTypes[nItemCount], prjTypes[nItemCount].ToString());
                    if (comboBoxItem != null)
                    {
                        m_comboBoxProjectionType.Items.Add(comboBoxItem);
                    }
                }
            }
            catch
            { }
        }
        #region ControlEvent

        /// <summary>
        /// 添加地理坐标控件
        /// </summary>
        /// <param name="control"></param>
        internal void AddControl(GeoCoordinateSystemControl control)
        {
            // The geographic coordinate control is hosted in the group box on the first tab. With
            // a texture inner-area theme it docks to the bottom with a transparent background,
            // with any other theme it fills the box, and with no current theme its docking is left
            // unchanged.
            m_groupBoxGCS.Controls.Add(control);
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Texture)
                {

                    control.Dock = DockStyle.Bottom;
                    control.BackColor = System.Drawing.Color.Transparent;
                }
                else
                {
                    control.Dock = DockStyle.Fill;
                }
            }
        }
        /// <summary>
        /// 构造单位下拉列表Item对象
        /// </summary>
        /// <param name="unitType"></param>
        /// <returns></returns>
        private ComboBoxItem BuildComboBoxItemObject(SuperMap.Data.Unit unitType)
        {
            // Returns null when the unit has an empty display name or the name lookup throws;
            // otherwise the item pairs the Unit value with its display name.
            ComboBoxItem item = null;
            try
            {
                string strName = SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unitType);
                if (strName.Length != 0)
                {
                    item = new ComboBoxItem(unitType, strName);
                }
            }
            catch
            {
            }
            return item;

        }
        /// <summary>
        /// 初始化单位下拉列表
        /// </summary>
        private void InitializeUnitTypeComboBox()
        {
            try
            {
                SuperMap.Data.Unit[] unitArry = GetUnitTypeList();
                for (int nCount = 0; nCount < unitArry.Length; nCount++)
                {
                    ComboBoxItem item = BuildComboBoxItemObject(unitArry[nCount]);
                    this.m_comboBoxUnitType.Items.Add(item);
                }
                // Index 1 is Meter, given the order in GetUnitTypeList (Kilometer, Meter, …) and
                // all nine items added. The selection fires the unit handler, which stores
                // "Meter"'s display name in m_paramsArry.CoorUnit.
                m_comboBoxUnitType.SelectedIndex = 1;
            }
            catch
            { }
        }
        /// <summary>
        /// 获取单位列表
        /// </summary>
        /// <returns></returns>
        private SuperMap.Data.Unit[] GetUnitTypeList()
        {
            // The order of this list fixes the combo indices, so inserting a unit before Meter
            // would shift the default chosen at index 1.
            List<SuperMap.Data.Unit> unitList = new List<SuperMap.Data.Unit>();
            unitList.Clear();
            try
            {
                unitList.Add(SuperMap.Data.Unit.Kilometer);
                unitList.Add(SuperMap.Data.Unit.Meter);
                unitList.Add(SuperMap.Data.Unit.Decimeter);
                unitList.Add(SuperMap.Data.Unit.Centimeter);
                unitList.Add(SuperMap.Data.Unit.Millimeter);
                unitList.Add(SuperMap.Data.Unit.Mile);
                unitList.Add(SuperMap.Data.Unit.Yard);
                unitList.Add(SuperMap.Data.Unit.Foot);
                unitList.Add(SuperMap.Data.Unit.Inch);
            }
            catch
            {
            }
            return unitList.ToArray();
        }
        /// <summary>
        /// Raised after each tab switch, once ShowGeoControl has been updated, so handlers can
        /// resize according to the new value.
        /// </summary>
        public event SelectedIndexChanged TabPageChanged;
        /// <summary>
        /// 标示是否显示坐标系控件（用来判断TabControl是否适配控件大小）
        /// </summary>
        public bool ShowGeoControl
        {
            get
            {
                return m_bShowGeoControl;
            }
            set
            {
                m_bShowGeoControl = value;
            }
        }
        public delegate void SelectedIndexChanged(object sender, EventArgs e);
        /// <summary>
        /// ShowGeoControl is true only while the coordinate system tab is selected; the event
        /// passes on the tab control as sender.
        /// </summary>
        private void m_tabControlCoordinate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_tabPageCoordinate.Equals(m_tabControlCoordinate.SelectedTab))
            {
                m_bShowGeoControl = true;
            }
            else
            {
                m_bShowGeoControl = false;
            }
            if (this.TabPageChanged != null)
            {
                this.TabPageChanged(sender, e);
            }
        }
        /// <summary>
        /// 投影类型下拉框选择项更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxProjectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Data holds a ProjectionType: it is stored as an int code and used to build a
                // fresh Projection that replaces m_projection. With no selection, SelectedItem is
                // null, the dereference throws, and nothing changes.
                ComboBoxItem objectItem = m_comboBoxProjectionType.SelectedItem as ComboBoxItem;
                m_paramsArry.ProjectionTypeCode = (int)objectItem.Data;
                m_paramsArry.ProjectionName = objectItem.Name;
                m_projection = new SuperMap.Data.Projection((SuperMap.Data.ProjectionType)objectItem.Data);
            }
            catch { }
        }
        /// <summary>
        /// 坐标单位选择项发生更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem selectedItem = m_comboBoxUnitType.SelectedItem as ComboBoxItem;
                // Stores the unit's display name, not the Unit value, so consumers of CoorUnit
                // receive text.
                m_paramsArry.CoorUnit = selectedItem.Name;
            }
            catch { }
        }
        /// <summary>
        /// 成员PrjCoorSys初始子控件
        /// </summary>
        /// <param name="prjCoordSys"></param>
        private void InitalizeSubControl(PrjCoordSys prjCoordSys)
        {
            try
            {
                //设置投影类型
                int nFindIndex = m_comboBoxProjectionType.FindString(prjCoordSys.Projection.Type.ToString());
                // When the system's projection type is not listed, the first projection type is
                // selected instead. Either selection fires
                // m_comboBoxProjectionType_SelectedIndexChanged, so m_projection becomes a new
                // Projection of the selected type.
                if (nFindIndex != -1)
                {
                    m_comboBoxProjectionType.SelectedIndex = nFindIndex;
                }
                else
                {
                    m_comboBoxProjectionType.SelectedIndex = 0;
                }
                //初始化坐标系单位
                SuperMap.Data.Unit unitInitialize = SuperMap.Data.Unit.Meter;
                // Only NonEarth systems show their own unit; every other system shows Meter. If
                // the unit name is not in the list, the unit combo keeps its current selection.
                if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                {
                    unitInitialize = prjCoordSys.CoordUnit;
                }
                nFindIndex = m_comboBoxUnitType.FindString(SuperMap.Desktop.CommonToolkit.UnitWrap.GetDistanceUnitName(unitInitialize));
                if (nFindIndex != -1)
                {
                    m_comboBoxUnitType.SelectedIndex = nFindIndex;
                }
                //初始化几何参数
                m_prjParameter = prjCoordSys.PrjParameter;
                // Parameters are copied from the system into the inputs; the DMS controls receive
                // decimal degrees through CurrentDegree and format them according to the active
                // mode.
                this.m_textBoxX.Value = m_prjParameter.FalseEasting;
                this.m_textBoxY.Value = m_prjParameter.FalseNorthing;
                this.m_textBoxscale.Value = m_prjParameter.ScaleFactor;
                this.m_dmsWindowControlAngle.CurrentDegree = m_prjParameter.Azimuth;
                this.m_dmsWindowControlSecondLongitude.CurrentDegree = m_prjParameter.SecondPointLongitude;
                this.m_dmsWindowControlFirstLongitude.CurrentDegree = m_prjParameter.FirstPointLongitude;
                this.m_dmsWindowControlSecondlatitude.CurrentDegree = m_prjParameter.StandardParallel2;
                this.m_dmsWindowControlFirstlatitude.CurrentDegree = m_prjParameter.StandardParallel1;
                this.m_dmsWindowControlWeft.CurrentDegree = m_prjParameter.CentralParallel;
                this.m_dmsWindowControlCenterWarp.CurrentDegree = m_prjParameter.CentralMeridian;
            }
            catch
            { }
        }
        public event PrjCoordSysTypeSelectedIndexChanged PrjCoordSysTypeChanged;
        public delegate void PrjCoordSysTypeSelectedIndexChanged(object sender, EventArgs e);
        /// <summary>
        /// 投影坐标类型更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxPrjCoordSysType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Items built by InitializePrjCoordSysTypeComboBox hold a PrjCoordSysType, so the
                // unboxing cast works and a new PrjCoordSys of that type is made. Items added by
                // InitalizeControlParam hold a PrjCoordSys, so the cast throws
                // InvalidCastException and the inner catch uses that object and its Type instead.
                ComboBoxItem objectItem = m_comboBoxPrjCoordSysType.SelectedItem as ComboBoxItem;
                SuperMap.Data.PrjCoordSysType type = PrjCoordSysType.PCS_USER_DEFINED;
                try
                {
                    type = (SuperMap.Data.PrjCoordSysType)objectItem.Data;
                    this.m_prjCoordSys = new PrjCoordSys(type);
                }
                catch
                {
                    m_prjCoordSys = (PrjCoordSys)objectItem.Data;
                    type = m_prjCoordSys.Type;
                }
                // Predefined systems are shown read-only; only PCS_USER_DEFINED unlocks the
                // projection, unit and parameter inputs.
                if (type != PrjCoordSysType.PCS_USER_DEFINED)
                {
                    EnableSubControl(false);
                }
                else
                {
                    EnableSubControl(true);
                }

                if (this.m_prjCoordSys != null)
                {
                    // Loads the sub controls before raising PrjCoordSysTypeChanged, so subscribers
                    // see the inputs already filled for the new system.
                    InitalizeSubControl(m_prjCoordSys);
                    if (this.PrjCoordSysTypeChanged != null)
                    {
                        this.PrjCoordSysTypeChanged(this, e);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Typed text with no matching item unlocks the inputs for a new custom system, while a
        /// match leaves them as they are. Error marks are cleared and PrjCoordSysTypeChanged is
        /// raised on every text change, so subscribers hear about typing as well as selection.
        /// </summary>
        private void m_comboBoxPrjCoordSysType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int nFindIndex = m_comboBoxPrjCoordSysType.FindString(this.m_comboBoxPrjCoordSysType.Text);
                if (nFindIndex == -1)
                {
                    EnableSubControl(true);
                }
                m_errorProvider.Clear();
                if (this.PrjCoordSysTypeChanged != null)
                {
                    this.PrjCoordSysTypeChanged(this, e);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Covers both combo boxes on the first tab and every parameter input; the format radio
        /// buttons stay enabled so the display mode can always change.
        /// </summary>
        private void EnableSubControl(bool bEnable)
        {
            try
            {
                m_comboBoxProjectionType.Enabled = bEnable;
                m_comboBoxUnitType.Enabled = bEnable;
                m_textBoxX.Enabled = bEnable;
                m_textBoxY.Enabled = bEnable;
                m_textBoxscale.Enabled = bEnable;
                EnableDegreeControls(bEnable);
            }
            catch
            { }
        }
        /// <summary>
        /// 控制度分秒文本控件可用状态
        /// </summary>
        /// <param name="bEnable"></param>
        private void EnableDegreeControls(bool bEnable)
        {
            try
            {
                // The DMS controls are switched through their IsEnable property rather than
                // Enabled.
                m_dmsWindowControlAngle.IsEnable = bEnable;
                m_dmsWindowControlSecondLongitude.IsEnable = bEnable;
                m_dmsWindowControlFirstLongitude.IsEnable = bEnable;
                m_dmsWindowControlSecondlatitude.IsEnable = bEnable;
                m_dmsWindowControlFirstlatitude.IsEnable = bEnable;
                m_dmsWindowControlWeft.IsEnable = bEnable;
                m_dmsWindowControlCenterWarp.IsEnable = bEnable;
            }
            catch
            { }
        }
        /// <summary>
        /// 度分秒模式切换总控制
        /// </summary>
        /// <param name="bDDMMSSMode">true:度分秒模式；false:默认度分模式</param>
        private void ChangeDegreeControlState(bool bDDMMSSMode)
        {
            // Switches all seven DMS inputs together between decimal-degree and
            // degree-minute-second display; GetResultParamArry reads CurrentDegree, not the
            // displayed text.
            try
            {
                
                m_dmsWindowControlAngle.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlSecondLongitude.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlFirstLongitude.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlSecondlatitude.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlFirstlatitude.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlWeft.IsDDMMSSMode = bDDMMSSMode;
                m_dmsWindowControlCenterWarp.IsDDMMSSMode = bDDMMSSMode;
            }
            catch
            { }
        }
        /// <summary>
        /// Both radio buttons share the parameter tab, so checking DMS unchecks Degree and raises
        /// this handler too; that is why it handles both states and the DMS handler has no body.
        /// </summary>
        private void m_radioButtonDegree_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonDegree.Checked == true)//十进制
                {
                    ChangeDegreeControlState(false);
                }
                else//度分秒
                {
                    ChangeDegreeControlState(true);
                }
            }
            catch
            { }
        }
        private void m_radioButtonDMS_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
