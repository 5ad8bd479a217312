/*
 * Command action that closes whichever window the form manager reports as active; the command is
 * enabled only while the manager holds at least one form.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionCloseCurrentWindow : CtrlAction
    {
        public _CtrlActionCloseCurrentWindow(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // If the active window is not a Form, the cast yields null, and the exception from
                // Close is written to the output window.
                Form activeForm = SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.ActiveForm as Form;
                activeForm.Close();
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
                // Any failure while counting leaves the command disabled.
                if (SuperMap.Desktop.Application.ActiveApplication.MainForm.FormManager.Count > 0)
                {
                    enable = true;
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
