/*
 * Switches the active scene control to the pan action with the custom-cursor flag cleared. The
 * action is enabled whenever the active form is a scene and shows as checked while Pan is the
 * current action.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionScenePan2 : CtrlAction
    {
        public _CtrlActionScenePan2(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ScenePan);
                // Unlike Enable's IFormScene test, this casts to the concrete FormScene; a null
                // result throws, and the exception is logged under ScenePan.
                FormScene formScene = Application.ActiveForm as FormScene;
                // The custom-cursor flag is cleared before Pan is set.
                formScene.SceneControl.IsCursorCustomized = false;
                formScene.SceneControl.Action = SuperMap.UI.Action3D.Pan;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.ScenePan);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                // Any failure, such as no scene form being active, leaves the state Unchecked.
                checkState = (formScene.SceneControl.Action == SuperMap.UI.Action3D.Pan) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
            catch
            {
            }

            return checkState;
        }
    }
}
