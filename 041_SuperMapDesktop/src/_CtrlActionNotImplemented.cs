/*
 * A placeholder command action that writes its own class name to the application's output when
 * run, and always reports itself as enabled and unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Example Action.
    /// </summary>
    internal class _CtrlActionNotImplemented : CtrlAction
    {
        public _CtrlActionNotImplemented(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.Output.Output("_CtrlActionNotImplemented");
            }
            catch (Exception ex)
            {
                // If writing the message throws, the stack trace is written to the same output as
                // an error, so the exception is not passed back to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }

        }

        public override bool Enable()
        {
            return true;
        }
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
