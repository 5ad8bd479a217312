/*
 * Switches the active scene control to the 3D select action, and reports the button as checked
 * while that action is current. When a layer's editability changes, the control is put into
 * pan-select mode instead, which leaves the button unchecked.
 */
using System;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Realspace;
using Action3D = SuperMap.UI.Action3D;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneSelect : CtrlAction
    {
        public _CtrlActionSceneSelect()
            : base()
        {
        }

        /// <summary>
        /// Failures here, such as having no active scene form, are swallowed without any output.
        /// </summary>
        public override void Layers_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
        {
            try
            {
                 IFormScene formScene = Application.ActiveForm as IFormScene;
                formScene.SceneControl.IsCursorCustomized = false;
         

                formScene.SceneControl.Action = Action3D.PanSelect3D;
                 
            }
            catch
            {
 
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.realSpace3DSelect);
                // Casts to the concrete FormScene. A scene form of another type yields null, and
                // the resulting exception is logged under this function ID.
                IFormScene formScene = Application.ActiveForm as FormScene;
                formScene.SceneControl.IsCursorCustomized = false;
                formScene.SceneControl.Action = Action3D.Select3D;
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.realSpace3DSelect);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // Enabled exactly when the active form is a scene form.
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
            System.Windows.Forms.CheckState check = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                // Only Select3D counts as checked; PanSelect3D, set by the editability handler,
                // shows as unchecked.
                check = formScene.SceneControl.Action == Action3D.Select3D ? CheckState.Checked: CheckState.Unchecked;
            }
            catch
            {
            }
            return check;
        }
    }
}
