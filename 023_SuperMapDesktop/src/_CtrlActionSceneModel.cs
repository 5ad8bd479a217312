/*
 * Opens the add-model dialog for the active scene form after recording the function run. The
 * action is enabled only when the active form is a scene of globe type.
 */
namespace SuperMap.Desktop
{
    using System;

    internal class _CtrlActionSceneModel : CtrlAction
    {
        public _CtrlActionSceneModel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneModel);
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // The dialog is given the scene form before it is shown modally.
                _FormAddModel theFromAdd = new _FormAddModel()
                {
                    FormScene = formScene
                };
                theFromAdd.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // Any exception while reading the scene type leaves the action disabled.
                if ((formScene != null) && (formScene.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe))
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
