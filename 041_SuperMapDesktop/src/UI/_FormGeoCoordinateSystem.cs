/*
 * Dialog for defining a geographic coordinate system through an embedded
 * GeoCoordinateSystemControl. The control is initialised either by the constructor, from a
 * dictionary and a ProjectionParamsArry, or by the PrjCoordSysObj setter, from an existing
 * projected system. OK writes the control's values back into the current params array, uses
 * GeoTypeName as the caption, passes the array to _ProjectionLoad.GetGeoCoordSys and closes with
 * OK. CreateCoorSys tells the caller whether a system should be created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormGeoCoordinateSystem : SuperMap.Desktop.UI.UIForm
    {
        private GeoCoordinateSystemControl m_geoCoordinateSystemControl;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;

        private ProjectionParamsArry m_paramsArry;
        /// <summary>
        /// Starts true, and is cleared by Cancel or by any close without OK.
        /// </summary>
        private bool m_bCreateCoorSys = true;
        private PrjCoordSys m_prjCoordSys;
        public bool CreateCoorSys
        {
            get
            {
                return this.m_bCreateCoorSys;
            }
        }

        /// <summary>
        /// A null value is ignored. A non-null value replaces m_paramsArry with a fresh array
        /// filled from the coordinate system, so OK then writes into this new array rather than the
        /// one given to the constructor.
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            set
            {
                if (value != null)
                {
                    this.m_prjCoordSys = value;

                    m_paramsArry = new ProjectionParamsArry();
                    _ProjectionLoad.GetPrjCoordSysparams(m_prjCoordSys, m_paramsArry);
                    m_geoCoordinateSystemControl.InitalizeControlParam(null, m_paramsArry);
                }
            }

            get
            {
                return this.m_prjCoordSys;
            }
        }

        public _FormGeoCoordinateSystem(System.Collections.Generic.Dictionary<string, Dictionary<string, ProjectionParamsArry>> geoDictionary, ProjectionParamsArry paramsArry)
        {
            InitializeComponent();
            this.Text = ControlsResources.String_UserDefined_GeoCoordSys;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            try
            {
                // Both arguments must be non-null for the control to be initialised and for the
                // array to be kept.
                if (geoDictionary != null && paramsArry != null)
                {
                    this.m_geoCoordinateSystemControl.GeoDictionary = geoDictionary;
                    this.m_geoCoordinateSystemControl.InitalizeControlParam(null, paramsArry);
                    this.m_paramsArry = paramsArry;
                }
            }
            catch 
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_geoCoordinateSystemControl.GetResultParamsArry(m_paramsArry);
                // An empty GeoTypeName leaves the dialog open with no result set.
                if (m_paramsArry.GeoTypeName.Length > 0)
                {
                    m_paramsArry.CoorSysCaption = m_paramsArry.GeoTypeName;
                    m_bCreateCoorSys = true;
                    _ProjectionLoad.GetGeoCoordSys(m_paramsArry);
                    
                    DialogResult = DialogResult.OK;
                }
            }
            catch
            {
            }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes a modal dialog; the flag is cleared first so the
                // caller sees no creation.
                m_bCreateCoorSys = false;
                DialogResult = DialogResult.Cancel;
            }
            catch 
            {
            }
        }
        
        /// <summary>
        /// This runs on every close; only a close without OK resets CreateCoorSys to false.
        /// </summary>
        private void _FormGeoCoordinateSystem_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (DialogResult != DialogResult.OK)
                {
                    m_bCreateCoorSys = false;
                }
            }
            catch 
            {
            }
        }

   }
}
