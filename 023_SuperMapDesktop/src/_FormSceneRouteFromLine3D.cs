/*
 * Dialog that collects a tilt and an altitude for building a 3D route from a line. The constructor
 * fills both numeric boxes and leaves the altitude box disabled with its check box cleared.
 * Checking the box enables the altitude box. Callers read IsUniformAltitude, Altitude and Tilt
 * after the dialog closes. Tilt is limited to the range 0 to 90 when the form loads.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System;
using SuperMap.Desktop.Enum;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 由曲线生成三维线路高度和倾斜程度对话框
    /// </summary>
    public partial class _FormSceneRouteFromLine3D : SuperMap.Desktop.UI.UIForm
    {   
        public _FormSceneRouteFromLine3D(double altitude, double tilt)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the controls whose texts it replaces
            // with localized resources.
            InitializeResources();
            
            this.m_textBoxTilt.Value = tilt;
            this.m_textBoxAltitude.Value = altitude;
            // Altitude editing starts off, matching the unchecked box; the value is still filled
            // in so it is already shown once the box is enabled.
            this.m_checkBoxAltitude.Checked = false;
            this.m_textBoxAltitude.Enabled = false;
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = RealspaceViewResources.String_FormSceneRouteFromLine_Title;
                this.m_checkBoxAltitude.Text = RealspaceViewResources.String_FormSceneRouteFromLine3D_Altitude;
                this.m_labelTilt.Text = RealspaceViewResources.String_ControlSceneRouteManager_labelTilt;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否同时统一修改高度
        /// 如果为false：独立修改各控制点的高度
        /// 如果为true: 随整体高度值一齐修改
        /// </summary>
        public bool IsUniformAltitude
        {
            get
            {
                return this.m_checkBoxAltitude.Checked;
            }
        }

        /// <summary>
        /// 设置或取得线路高度
        /// </summary>
        public double Altitude
        {
            get
            {
                // The value is returned even while the box is disabled; IsUniformAltitude tells
                // whether it was meant to apply.
                return this.m_textBoxAltitude.Value;
            }
            set
            {
                this.m_textBoxAltitude.Value = value;
            }
        }

        /// <summary>
        /// 设置或取得倾斜程度
        /// </summary>
        public double Tilt
        {
            get
            {
                return this.m_textBoxTilt.Value;
            }
            set
            {
                this.m_textBoxTilt.Value = value;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            
        }

        private void _FormSceneRouteFromLine_Load(object sender, EventArgs e)
        {
            try
            {
                // The range is set at load, after the constructor has already assigned the initial
                // tilt.
                this.m_textBoxTilt.MaxValue = 90;
                this.m_textBoxTilt.MinValue = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxAltitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the altitude box editable only while the check box is checked.
                this.m_textBoxAltitude.Enabled = this.m_checkBoxAltitude.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
