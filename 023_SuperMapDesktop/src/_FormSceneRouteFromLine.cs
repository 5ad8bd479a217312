/*
 * Small dialog that shows and returns an altitude and a tilt for building a fly route from a line.
 * The constructor fills both number boxes with the given values. Load limits tilt to the range 0
 * to 90. The Altitude and Tilt properties read from and write to the text boxes directly.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class _FormSceneRouteFromLine : SuperMap.Desktop.UI.UIForm
    {
        public _FormSceneRouteFromLine(double altitude, double tilt)
        {
            // The designer controls must exist before the resource text and the starting values
            // are applied to them.
            InitializeComponent();
            InitializeResources();
            // The starting values are set here, before Load runs and applies the tilt range.
            this.m_textBoxTilt.Value = tilt;
            this.m_textBoxAltitude.Value = altitude;
        }

        private void InitializeResources()
        {
            try
            {
                // If loading any resource string throws, the texts after it keep their designer
                // defaults, and only the stack trace is logged.
                this.Text = RealspaceViewResources.String_FormSceneRouteFromLine_Title;
                this.m_labelAltitude.Text = RealspaceViewResources.String_FormSceneRouteFromLine_labelAltitude;
                this.m_labelTilt.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelTilt;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double Altitude
        {
            get
            {
                // The property has no field of its own, so it always returns whatever the box
                // currently holds.
                return m_textBoxAltitude.Value;
            }
            set
            {
                m_textBoxAltitude.Value = value;
            }
        }

        public double Tilt
        {
            get
            {
                return m_textBoxTilt.Value;
            }
            set
            {
                m_textBoxTilt.Value = value;
            }
        }

        private void m_buttonOK_Click(object sender,EventArgs e)
        {
        }

        private void _FormSceneRouteFromLine_Load(object sender,EventArgs e)
        {
            try
            {
                // The range is set when the form loads, so it applies to values the user types in.
                this.m_textBoxTilt.MaxValue = 90;
                this.m_textBoxTilt.MinValue = 0;
            
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
