/*
 * Reloads the data of every layer in the active scene window and then redraws the scene once;
 * Enable allows this whenever the active form is a scene.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 刷新场景
    /// </summary>
    internal class _CtrlActionSceneRefresh : CtrlAction
    {
        public _CtrlActionSceneRefresh(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行刷新场景动作
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RefreshScene);
                // The cast is to the concrete FormScene, so any active form that is not a
                // FormScene gives null; the loop below then throws, and the catch logs it under
                // RefreshScene.
                IFormScene formScene = Application.ActiveForm as FormScene;
                foreach (SuperMap.Realspace.Layer3D layer in formScene.SceneControl.Scene.Layers)
                {
                    // Every layer updates first, so the single Refresh after the loop draws all of
                    // them with current data.
                    layer.UpdateData();
                }
                formScene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RefreshScene);
            }
        }

        /// <summary>
        /// 判断场景刷新动作是否可用
        /// </summary>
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
                // do nothing
            }
            return enable;
        }
    }
}
