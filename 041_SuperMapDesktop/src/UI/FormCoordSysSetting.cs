/*
 * Dialog for picking a coordinate system. A projection-selection control supplies the choice, and
 * either that control's apply event or the Apply button copies the selection into the form and
 * closes it with OK. The Apply button starts disabled and is re-evaluated on each selection
 * change; it is enabled only when both the internal enable flag and the control allow it. Usage
 * tracking brackets the dialog: a run is recorded on load, then success or failure on each apply
 * attempt. Callers read CurrentPrjCoordSys after the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 设置地图的坐标系统窗口。
    /// </summary>
    public partial class FormCoordSysSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 对象Data下的下的PrjCoordSys(坐标系统投影系统)类的对象。
        /// </summary>
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;

        /// <summary>
        /// 设置OK按钮的可用属性。
        /// </summary>
        private bool m_EnableButtonOK;

        /// <summary>
        /// 获取当前坐标系统。
        /// </summary>
        public SuperMap.Data.PrjCoordSys CurrentPrjCoordSys
        {
            // Returns only what the last apply stored, not what the setter passed in; it stays
            // null until an apply runs.
            get { return this.m_prjCoordSys; }
            // Only preselects the value in the control; the getter does not change until the user
            // applies.
            set { this.m_setProjectionControl.SelectedPrjCoorSys = value; }

        }

        /// <summary>
        /// 返回或设置一个值。该值表示是否显示不存在的坐标系统。
        /// </summary>
        public bool NoneEarthVisible
        {
            get { return this.m_setProjectionControl.NoneEarthVisible; }
            set { this.m_setProjectionControl.NoneEarthVisible = value; }
        }

        /// <summary>
        /// 返回或设置一个值。该值表示地理坐标系是否可见。
        /// </summary>
        public bool GeoCoorSysVislble
        {
            get { return this.m_setProjectionControl.GeoCoorSysVislble; }
            set { this.m_setProjectionControl.GeoCoorSysVislble = value; }
        }

        /// <summary>
        /// 返回或设置一个值，该值表示投影坐标系是否可见。
        /// </summary>
        public bool PrjCoorSysVisible
        {
            get { return this.m_setProjectionControl.PrjCoorSysVisible; }
            set { this.m_setProjectionControl.PrjCoorSysVisible = value; }
        }

        /// <summary>
        /// Write-only gate: false keeps Apply disabled on later selection changes regardless of the
        /// control. The value is also passed to the control as HaveSelectedData.
        /// </summary>
        internal bool EnableButtonOK
        {
            set
            {
                m_EnableButtonOK = value;
                m_setProjectionControl.HaveSelectedData = m_EnableButtonOK;
            }
        }

        /// <summary>
        /// 初始化<see cref="SuperMap.Desktop.UI.FormCoordSysSetting"/>类的新实例。
        /// </summary>
        public FormCoordSysSetting()
        {

            InitializeComponent();

            // Captions are replaced from resources here, overriding the designer text.
            Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SetProjection_Caption;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
            m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;

            this.m_setProjectionControl.SelectIndexChanged += new EventHandler(m_setProjectionControl_SelectIndexChanged);
            this.m_setProjectionControl.ApplySelectedPrjCoordSys += new EventHandler(m_setProjectionControl_ApplySelectedPrjCoordSys);
            m_prjCoordSys = null;
            m_EnableButtonOK = true;
            // Apply stays disabled until the first selection-change event evaluates it.
            m_buttonOK.Enabled = false;
            Activated += new EventHandler(FormCoordSysSetting_Activated);
        }

        /// <summary>
        /// 使用指定的事件数据来引发Load事件。
        /// </summary>
        /// <param name="e">包含事件数据的EventArgs。</param>
        protected override void OnLoad(EventArgs e)
        {
            // Recorded before base.OnLoad, so the run is logged before any Load handlers execute.
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TilteSettingProjectionFormName);

            base.OnLoad(e);
        }

        #region Events

        /// <summary>
        /// 设置ok按钮是否可用
        /// </summary>
        /// <param name="sender"> 事件触发者</param>
        /// <param name="e"> 包含事件数据的EventArgs</param>
        private void m_setProjectionControl_SelectIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both must be true: for example, EnableButtonOK set to false keeps Apply disabled
                // even when the control reports a valid choice.
                m_buttonOK.Enabled = m_EnableButtonOK && m_setProjectionControl.EnableOKButton;
            }
            catch { }
        }

        /// <summary>
        /// 应用选择的坐标系
        /// </summary>
        /// <param name="sender"> 事件触发者</param>
        /// <param name="e"> 包含事件数据的EventArgs</param>
        void m_setProjectionControl_ApplySelectedPrjCoordSys(object sender, EventArgs e)
        {
            try
            {
                // Passes this form, not the control, as sender; exceptions are swallowed so they
                // never reach the control's event raiser.
                ApplySelectedPrjCoordSys(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 窗口OK按钮的事件响应
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">包含事件数据的EventArgs</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                ApplySelectedPrjCoordSys(this, e);
            }
            catch { }
        }

        /// <summary>
        /// 窗口cancel按钮的事件响应。
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">包含事件数据的EventArgs</param>
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                // For a modally shown form, setting DialogResult closes it with Cancel and leaves
                // CurrentPrjCoordSys unchanged.
                this.DialogResult = DialogResult.Cancel;
            }
            catch { }
        }

        /// <summary>
        /// 窗口activated事件
        /// </summary>
        /// <param name="sender"> 事件触发者</param>
        /// <param name="e"> 包含事件数据的EventArgs</param>
        private void FormCoordSysSetting_Activated(object sender, EventArgs e)
        {
            // Focus goes back to the selection control every time the form becomes active.
            this.m_setProjectionControl.Focus();
        }

        /// <summary>
        /// 应用选择的坐标系
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">包含事件数据的EventArgs</param>
        private void ApplySelectedPrjCoordSys(object sender, EventArgs e)
        {
            try
            {
                // The selection is stored even when null, so an apply with nothing selected also
                // clears the value CurrentPrjCoordSys returns.
                this.m_prjCoordSys = m_setProjectionControl.SelectedPrjCoorSys;
                if (m_prjCoordSys != null)
                {
                    // Setting OK closes a modal dialog; with no selection the form stays open and
                    // only a failure is recorded.
                    this.DialogResult = DialogResult.OK;
                    SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TilteSettingProjectionFormName);
                }
                else
                {
                    SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TilteSettingProjectionFormName);
                }
            }
            catch (Exception exception)
            {
                // Errors are reported to the application output instead of being rethrown.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.TilteSettingProjectionFormName);
            }
        }

        #endregion

    }
}
