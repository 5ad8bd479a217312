/*
 * Binds a two-item combo box to the visibility of the active scene's underground: index 0 means
 * visible and index 1 means hidden. UpdateControl copies the scene state into the combo box
 * whenever the ribbon tab changes or the form is activated. Run writes the combo box choice back
 * to the scene. Enable turns the control on only when the active form is a scene that has an
 * underground object.
 */
using SuperMap.Desktop.Properties;
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneUndergroundVisible : CtrlAction
    {
        public _CtrlActionSceneUndergroundVisible(IBaseItem item, IForm formClass)
            : base(item, formClass)
        {
        }
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// A missing underground and a hidden one both select index 1, so the box shows hidden
        /// whenever there is nothing visible.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IFormScene activeForm = Application.ActiveForm as IFormScene;
                if (activeForm != null)
                {
                    // The caller is expected to be a combo box; if it is not, the cast yields null
                    // and the resulting failure is logged under the underground function ID.
                    IComboBox control = this.Caller as IComboBox;
                    if (activeForm != null)
                    {
                        if (activeForm.SceneControl.Scene.Underground != null && activeForm.SceneControl.Scene.Underground.IsVisible == true)
                        {
                            control.SelectedIndex = 0;
                        }
                        else
                        {
                            control.SelectedIndex = 1;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SceneUnderground);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneUndergroundVisible);
                // Run casts to the concrete FormScene and not to IFormScene; a non-scene form
                // throws and is logged.
                SuperMap.Desktop.FormScene form = Application.ActiveForm as SuperMap.Desktop.FormScene;
                if (form.SceneControl.Scene.Underground != null)
                {
                    IComboBox control = this.Caller as IComboBox;
                    // Any index other than 0, including -1 for no selection, hides the
                    // underground.
                    if (control.SelectedIndex == 0)
                    {
                        form.SceneControl.Scene.Underground.IsVisible = true;
                    }
                    else
                    {
                        form.SceneControl.Scene.Underground.IsVisible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SceneUndergroundVisible);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene activeForm = Application.ActiveForm as IFormScene;
                if (activeForm != null)
                {
                    if (activeForm.SceneControl.Scene.Underground != null)
                    {
                        enable = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged here, and enable stays false after a failure.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
