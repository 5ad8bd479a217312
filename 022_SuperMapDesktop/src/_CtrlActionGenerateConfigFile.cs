/*
 * Shows the configuration file generation form modally as a command that is always enabled and
 * always reports Unchecked. An exception raised while creating or showing the form is written to
 * the output as its stack trace.
 */
using SuperMap.Desktop.CommonControls;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionGenerateConfigFile : CtrlAction
    {
        public _CtrlActionGenerateConfigFile() : base() { }
        public _CtrlActionGenerateConfigFile(IBaseItem caller, IForm formClass) : base(caller, formClass) { }
        public override void Run()
        {
            try
            {
                FormGenerateConfigFile form = new FormGenerateConfigFile();
                form.ShowDialog();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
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
