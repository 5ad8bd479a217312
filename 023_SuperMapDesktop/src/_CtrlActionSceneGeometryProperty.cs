/*
 * Opens the geometry property panel of the active scene. The action is enabled only when the scene
 * has a selection and CustomGeometryPropertyManager is false.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    // 三维场景 打开对象属性管理面板 按钮
    class _CtrlActionSceneGeometryProperty : CtrlAction
    {
        public _CtrlActionSceneGeometryProperty()
        {

        }

        public override void Run()
        {
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                // If the active form is not a FormScene, the null access throws and the exception
                // is logged with this function's ID.
                formScene.GeometryPropertyManager.ShowGeometryProperty();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(
                    ex, InfoType.Exception, FunctionID.Scene_Open_GeoPropManager);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                Selection3D[] selectedItems = formScene.SceneControl.Scene.FindSelection(true);

                // All three checks must pass: with an empty or null selection, or with a custom
                // manager set, the action stays disabled.
                if (selectedItems != null && selectedItems.Length > 0 && formScene.CustomGeometryPropertyManager == false)
                {
                    enable = true;
                }
            }
            catch
            { }
            // Any exception, such as a non-scene active form, is swallowed and leaves the action
            // disabled.
            return enable;
        }
    }
}
