/*
 * Drives the particle drawing options drop-down from a ribbon button. Opening the button's
 * drop-down builds a fresh options panel, refreshes its state and shows it below the button while
 * a wait cursor is up. The button is enabled only when the active scene form has an editable
 * layer.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;

    internal class _CtrlActionSceneEditParticleOption : CtrlAction
    {
        private _SceneDrawParticleOptionsDropDown m_sceneDrawParticleOptionsDropDown;

        public _CtrlActionSceneEditParticleOption()
        {
        }

        /// <summary>
        /// The caller is taken to be a drop-down button, and the options panel opens from its
        /// DropDown event.
        /// </summary>
        public _CtrlActionSceneEditParticleOption(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown buttonEditDropDown = this.Caller as IButtonDropDown;
            buttonEditDropDown.DropDown += new EventHandler(this.buttonDropDown_DropDown);
        }

        /// <summary>
        /// The main form's cursor is restored after the try block, because any failure in showing
        /// the panel is swallowed there.
        /// </summary>
        private void buttonDropDown_DropDown(object sender, EventArgs e)
        {
            Form form1 = Application.ActiveApplication.MainForm as Form;
            form1.Cursor = Cursors.WaitCursor;
            try
            {
                this.ShowOperationSettingControl();
            }
            catch
            {
            }
            form1.Cursor = Cursors.Default;
        }

        private void ShowOperationSettingControl()
        {
            try
            {
                // A new drop-down is built on every opening, and each one disposes its hosted
                // control when it closes.
                this.m_sceneDrawParticleOptionsDropDown = new _SceneDrawParticleOptionsDropDown();
                this.m_sceneDrawParticleOptionsDropDown.OptiaonsControl.RefreshOptionsControlState();
                IBaseItem caller = base.Caller;
                // Placed at the caller's lower-left screen corner, so it opens directly under the
                // button.
                this.m_sceneDrawParticleOptionsDropDown.Show(caller.DesktopBounds.Left, caller.DesktopBounds.Bottom);
                this.m_sceneDrawParticleOptionsDropDown.Focus();
            }
            catch
            {
            }
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            // Any failure along the lookup chain, including an active form that is not a scene
            // form, leaves this false.
            bool enabled = false;
            try
            {
                IFormScene activeForm = Application.ActiveForm as IFormScene;
                Layer3D activeEditableLayer = activeForm.SceneControl.ActiveEditableLayer;
                if (activeEditableLayer != null)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }
    }
}
