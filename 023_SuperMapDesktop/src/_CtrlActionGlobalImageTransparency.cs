/*
 * Keeps an integer spinner on the ribbon in step with the global image transparency of the active
 * scene window, and writes edits back to the scene. UpdateControl copies the scene's value into
 * the spinner whenever the ribbon tab changes or the action is activated. Run pushes the spinner's
 * value into the scene. Enable makes the control available only while the scene's underground is
 * visible.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionGlobalImageTransparency : CtrlAction
    {
        public _CtrlActionGlobalImageTransparency(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// When the active form is not a scene window nothing is read. Otherwise the scene is
        /// refreshed after the spinner is set. Any failure goes to the application output instead
        /// of being thrown.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IIntegerUpDown intergerControl = this.Caller as IIntegerUpDown;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    intergerControl.Value = formScene.SceneControl.Scene.GlobalImage.Transparency;
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneGlobalImage);
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown intergerControl = this.Caller as IIntegerUpDown;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // The comparison skips both the assignment and the refresh when the spinner
                // already holds the scene's value, for example right after UpdateControl has
                // copied it over.
                if (formScene.SceneControl.Scene.GlobalImage.Transparency != intergerControl.Value)
                {
                    formScene.SceneControl.Scene.GlobalImage.Transparency = intergerControl.Value;
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GlobalImageTransparency);
            }
        }

        public override bool Enable()
        {
            // Starts as disabled, so the control stays off when there is no scene window, when the
            // underground object is missing, or when an exception occurs.
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null && formScene.SceneControl.Scene.Underground != null)
                {
                    enable = formScene.SceneControl.Scene.Underground.IsVisible;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
