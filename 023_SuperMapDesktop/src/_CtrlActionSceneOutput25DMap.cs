/*
 * Opens a modal dialog that outputs the active scene as a planar map. Run sets the scene control
 * to update continuously and hands it to _FormSceneOut25DMap. Enable requires a globe scene with
 * at least one layer.
 */
using System;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>三维场景的平面图输出</para>
    /// </summary>
    class _CtrlActionSceneOutput25DMap : CtrlAction
    {
        public _CtrlActionSceneOutput25DMap()
            : base()
        {
        }
        public _CtrlActionSceneOutput25DMap(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// <para>运行：弹出对话框，选择输出版面的参数</para>
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // IsAlwaysUpdate is turned on before the dialog opens, and this method does not
                // turn it off again.
                formScene.SceneControl.IsAlwaysUpdate = true;

                _FormSceneOut25DMap outMapForm = new _FormSceneOut25DMap();
                outMapForm.SceneControl = formScene.SceneControl;
                // ShowDialog blocks until the output dialog closes.
                outMapForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
                    int count = formScene.SceneControl.Scene.Layers.Count;
                    SceneType type = formScene.SceneControl.Scene.Type;
                    // Both conditions must hold: for example, a globe with no layers, or a flat
                    // scene with layers, stays disabled.
                    if (count > 0 && type == SceneType.Globe)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other Enable checks, this one logs its exceptions; the result then
                // stays false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
