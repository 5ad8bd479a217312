/*
 * Lets the user edit a coordinate system by switching between a geographic editor and a
 * user-defined projection editor that contains an embedded geographic sub-editor. Setting
 * PrjCoordSysObj extracts the system's parameters into a ProjectionParamsArry and keeps a baseline
 * copy. It then shows one editor, chosen by whether the type is EarthLongitudeLatitude. Reading
 * PrjCoordSysObj pulls the parameters back from the visible editors and updates or rebuilds the
 * stored system. Editor events are forwarded as PrjCoordsysInfoChanged, and most steps swallow
 * exceptions, so a failure leaves the previous state in place.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 坐标系和投影控件
    /// </summary>
    internal partial class _CurrentPrjCoordsysControl : UIUserControl
    {
        /// <summary>
        /// Working parameter list shared with the child editors: it is filled when the system is
        /// set and written back by them when it is read.
        /// </summary>
        ProjectionParamsArry m_paramsArry;
        /// <summary>
        /// Parameters as they stood at set time; the getter compares against them to decide whether
        /// the geographic system was changed.
        /// </summary>
        ProjectionParamsArry m_preParams;
        SuperMap.Data.PrjCoordSys m_prjCoordSys;

        public _CurrentPrjCoordsysControl()
        {
            InitializeComponent();
            m_geoCoordinateSystemControl.PrjCoordsysInfoChanged += new EventHandler(m_geoCoordinateSystemControl_PrjCoordsysInfoChanged);
            m_userDefinitionCoordinateSystemControl.TabPageChanged += new UserDefinitionCoordinateSystemControl.SelectedIndexChanged(UserDefineControl_TabPageChanged);
            m_userDefinitionCoordinateSystemControl.PrjCoordSysTypeChanged += new UserDefinitionCoordinateSystemControl.PrjCoordSysTypeSelectedIndexChanged(UserDefineControl_PrjCoordSysTypeChanged);
        }

        /// <summary>
        /// 获取或设置 控件的PrjCoordSys 坐标系对象
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            get
            {
                // The getter is not passive: every read rebuilds or updates m_prjCoordSys from the
                // current editor contents before returning it.
                GetCurrentPrjCoordsys();
                return m_prjCoordSys;
            }
            set
            {
                // A null value is ignored, and the previously set system and editors stay as they
                // were.
                if (value != null)
                {
                    m_prjCoordSys = value;
                    m_paramsArry = new ProjectionParamsArry();
                    _ProjectionLoad.GetPrjCoordSysparams(m_prjCoordSys, m_paramsArry);
                    // Baseline built from the freshly filled parameters; GetCurrentPrjCoordsys
                    // compares it field by field with later edits.
                    m_preParams = new ProjectionParamsArry(m_paramsArry);
                    // The geographic sub-editor is hosted inside the user-defined control before
                    // any values are loaded into it.
                    m_userDefinitionCoordinateSystemControl.AddControl(m_geoCoordinateSystemControlSub);
                    SetVisibleControlAndParameter();
                }
            }
        }

        #region 方法

        // 坐标系改变事件
        private void m_geoCoordinateSystemControl_PrjCoordsysInfoChanged(object sender, EventArgs e)
        {
            if (PrjCoordsysInfoChanged != null)
            {
                // The control itself, not the child editor, is passed as the sender.
                PrjCoordsysInfoChanged(this, new EventArgs());
            }
        }

        // 设置控件的可见性以及参数列表
        private void SetVisibleControlAndParameter()
        {
            try
            {
                // Longitude/latitude systems show only the geographic editor; all other types show
                // the projection editor, plus the sub-editor when ShowGeoControl is true.
                if (IsGeoCoordSys(m_prjCoordSys))
                {
                    this.m_geoCoordinateSystemControl.Visible = true;
                    this.m_userDefinitionCoordinateSystemControl.Visible = false;
                    this.m_geoCoordinateSystemControlSub.Visible = false;
                    this.m_geoCoordinateSystemControl.InitalizeControlParam(m_prjCoordSys.GeoCoordSys, m_paramsArry);
                }
                else
                {
                    this.m_geoCoordinateSystemControl.Visible = false;
                    this.m_userDefinitionCoordinateSystemControl.Visible = true;
                    this.m_geoCoordinateSystemControlSub.Visible = this.m_userDefinitionCoordinateSystemControl.ShowGeoControl;
                 
                    // Both editors receive newly constructed PrjCoordSys and GeoCoordSys
                    // instances, so m_prjCoordSys is only changed when it is read back in
                    // GetCurrentPrjCoordsys.
                    this.m_userDefinitionCoordinateSystemControl.InitalizeControlParam(new PrjCoordSys(m_prjCoordSys), m_paramsArry);
                    this.m_geoCoordinateSystemControlSub.InitalizeControlParam(new GeoCoordSys(m_prjCoordSys.GeoCoordSys), m_paramsArry);
                }
            }
            catch
            {
            }
        }
        // 自定义投影改变事件
        private void UserDefineControl_PrjCoordSysTypeChanged(object sender, EventArgs e)
        {
            try
            {
                // The parameters are derived from the editor's current system into a local list,
                // so m_paramsArry is left untouched while the sub-editor is reloaded with the new
                // geographic system.
                PrjCoordSys prjCoordSys = this.m_userDefinitionCoordinateSystemControl.PrjCoordSysObj;
                ProjectionParamsArry paramsArry = new ProjectionParamsArry();
                _ProjectionLoad.GetPrjCoordSysparams(prjCoordSys, paramsArry);
                this.m_geoCoordinateSystemControlSub.InitalizeControlParam(new GeoCoordSys(prjCoordSys.GeoCoordSys), paramsArry);
                if (PrjCoordsysInfoChanged != null)
                {
                    PrjCoordsysInfoChanged(this, new EventArgs());
                }
            }
            catch
            { }
        }
        // 自定义界面选项卡改变事件
        private void UserDefineControl_TabPageChanged(object sender, EventArgs e)
        {
            try
            { 
                // The sub-editor's values are saved into m_paramsArry on each tab switch, so they
                // survive while the sub-editor is hidden.
                m_geoCoordinateSystemControlSub.GetResultParamsArry(m_paramsArry);
                m_geoCoordinateSystemControlSub.Visible = m_userDefinitionCoordinateSystemControl.ShowGeoControl;
            }
            catch { }
        }

        // 判断是否为地理坐标系统
        private bool IsGeoCoordSys(SuperMap.Data.PrjCoordSys prjCoordSys)
        {
            bool result = false;
            try
            {
                // Any exception, for example from a null argument, yields false, so the caller
                // treats the system as projected.
                if (prjCoordSys.Type == SuperMap.Data.PrjCoordSysType.EarthLongitudeLatitude)
                {
                    result = true;
                }
            }
            catch
            { }
            return result;
        }
        // 根据界面的参数列表得到对应的坐标系统
        private void GetCurrentPrjCoordsys()
        {
            try
            {                
                // Visible reads false while any parent is hidden, so this branch choice depends on
                // the control being shown, not only on what SetVisibleControlAndParameter
                // assigned.
                if (m_geoCoordinateSystemControl.Visible)
                {
                    m_geoCoordinateSystemControl.GetResultParamsArry(m_paramsArry);
                    // The caption is set to the geographic type name before the comparison below,
                    // so a renamed geographic type counts as a change.
                    m_paramsArry.CoorSysCaption = m_paramsArry.GeoTypeName;
                    SuperMap.Data.GeoCoordSys geoCoordSys = _ProjectionLoad.GetGeoCoordSys(m_paramsArry);

                    // The geographic system is replaced only when the caption or one of the five
                    // type codes differs from the baseline; it is assigned in place on the stored
                    // PrjCoordSys object.
                    if (!(m_preParams.CoorSysCaption.Equals(m_paramsArry.CoorSysCaption)
                        && m_preParams.CoorSysTypeCode == m_paramsArry.CoorSysTypeCode
                        && m_preParams.PJTypeCode == m_paramsArry.PJTypeCode
                        && m_preParams.GeoTypeCode == m_paramsArry.GeoTypeCode
                        && m_preParams.DatumTypeCode == m_paramsArry.DatumTypeCode
                        && m_preParams.EllipsoidTypeCode == m_paramsArry.EllipsoidTypeCode))
                    {
                        m_prjCoordSys.GeoCoordSys = geoCoordSys;
                    }
                }
                else
                {
                    m_geoCoordinateSystemControlSub.GetResultParamsArry(m_paramsArry);
                    // A geographic type code of -1 is carried over to the coordinate system type
                    // code before the projection editor adds its own values.
                    if (m_paramsArry.GeoTypeCode == -1)
                    {
                        m_paramsArry.CoorSysTypeCode = -1;
                    }

                    m_userDefinitionCoordinateSystemControl.GetResultParamArry(m_paramsArry);
                    // Unlike the geographic path, this path replaces the stored reference with a
                    // new PrjCoordSys built from the merged parameters.
                    m_prjCoordSys = _ProjectionLoad.GetPrjCoordSys(m_paramsArry);
                }
            }
            catch
            { }
        }
        #endregion

        #region 事件
        // 坐标系改变事件
        public event EventHandler PrjCoordsysInfoChanged;
        #endregion
    }
}
