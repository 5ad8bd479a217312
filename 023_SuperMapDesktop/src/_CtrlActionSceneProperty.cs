/*
 * Opens the scene property panel. Run finds the dock bar registered for _ControlSceneProperty,
 * shows it and brings it to the front, while Enable allows the command only when the active form
 * is a scene window.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneProperty : CtrlAction
    {
        public _CtrlActionSceneProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                //显示场景属性标签
                IDockBar dockBarMap = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSceneProperty)];
                // If no dock bar is registered for that control type, nothing happens and nothing
                // is logged; other exceptions log only the stack trace.
                if (dockBarMap != null)
                {
                    dockBarMap.Visible = true;
                    dockBarMap.Active();
                }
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
