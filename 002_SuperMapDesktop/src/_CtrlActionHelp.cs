/*
 * An action that opens the help manager with no argument, the same call DesktopOptionHelp's help
 * button makes. A failure is written to the output window as a stack trace only. Enable and Check
 * return fixed values.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionHelp : CtrlAction
    {
        public _CtrlActionHelp()
        {

        }

        public _CtrlActionHelp(IBaseItem caller, IForm formClass)
			:base(caller,formClass)
		{

		}

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.HelpManager.Show();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace);
            }
        }

        public override bool Enable()
        {
            return false;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
