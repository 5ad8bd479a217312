/*
 * Binds a ribbon check box to the active scene's IsCrossVisible flag. Run copies the box's state
 * into the scene and refreshes it, and Check reads the flag back so the box follows the scene.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneRouteShowCameraPostion: CtrlAction
    {
        public _CtrlActionSceneRouteShowCameraPostion(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                ICheckBox chkboxControl = this.Caller as ICheckBox;
                // Only CheckState.Checked turns the cross on, so Indeterminate counts as
                // unchecked.
                formScene.SceneControl.Scene.IsCrossVisible = chkboxControl.CheckState == System.Windows.Forms.CheckState.Checked;
                formScene.SceneControl.Scene.Refresh();
               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            // Stays Unchecked when there is no active scene window or reading the flag throws,
            // because the exception is swallowed.
            CheckState checkState = CheckState.Unchecked;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                checkState = formScene.SceneControl.Scene.IsCrossVisible ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            {
            }
            return checkState;
        }
    }
}
