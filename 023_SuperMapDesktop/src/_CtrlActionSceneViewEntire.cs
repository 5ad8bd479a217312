/*
 * A ribbon button action that shows the whole active scene through Scene.ViewEntire, enabled
 * whenever the active form is a scene. On each activation, Activated relabels the calling button
 * and its tooltip from resource strings for flat or globe scenes, so the text follows the scene
 * type. Failures in Activated and Run are logged to the application output rather than thrown.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionSceneViewEntire : CtrlAction
    {
        public _CtrlActionSceneViewEntire(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                IButton button = base.Caller as IButton;
                // Only a button caller is relabelled; a null scene form makes the Type read throw,
                // which is caught and logged.
                if (button != null)
                {
                    // Any scene type other than Flat gets the globe wording.
                    if (formScene.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Flat)
                    {
                        button.Text = Properties.RealspaceViewResources.String_ViewEntir_Flat_Text;
                        // The tooltip header repeats the button text just set.
                        button.Tip.HeaderText = button.Text;
                        button.Tip.Text = Properties.RealspaceViewResources.String_ViewEntir_Flat_ScreenTip;
                    }
                    else
                    {
                        button.Text = Properties.RealspaceViewResources.String_ViewEntir_Globe_Text;
                        button.Tip.HeaderText = button.Text;
                        button.Tip.Text = Properties.RealspaceViewResources.String_ViewEntir_Globe_ScreenTip;
                    }
                }
                
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneViewEntire);
                // The as-cast yields null for any form that is not a FormScene, and then Run only
                // records the function run.
                IFormScene formScene = Application.ActiveForm as FormScene;
                if (formScene != null)
                {
                    formScene.SceneControl.Scene.ViewEntire();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SceneViewEntire);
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
    }
}
