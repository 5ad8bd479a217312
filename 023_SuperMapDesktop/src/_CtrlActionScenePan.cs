/*
 * Switches the active scene control into 2D pan mode and shows whether it is in that mode. Run
 * records the function use, turns off the custom cursor and sets Action3D.Pan2D. Enable is true
 * only when the active form is a scene form, and Check marks the button while the control's action
 * is Pan2D.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionScenePan : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionScenePan(IBaseItem caller, IForm formClass)
			:base(caller,formClass)
		{
		}

		public override void Run()
		{
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ScenePan);
                IFormScene formScene = Application.ActiveForm as FormScene;
                // The custom-cursor flag is cleared before the action changes, so the scene
                // control uses its own cursor for panning.
                formScene.SceneControl.IsCursorCustomized = false;
                formScene.SceneControl.Action = Action3D.Pan2D;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ScenePan);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // A non-scene or missing active form gives null from the as-cast, which leaves the
                // action disabled.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    enable = true;
                }
            }
            catch { }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                IFormScene formScene = Application.ActiveForm as FormScene;
                // If this throws, for example because no scene form is active, the button stays
                // unchecked.
                check = formScene.SceneControl.Action == Action3D.Pan2D ? CheckState.Checked : CheckState.Unchecked;
            }
            catch { }
            return check;
        }
    }
}
