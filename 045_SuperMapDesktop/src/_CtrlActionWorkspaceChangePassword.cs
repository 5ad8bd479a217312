/*
 * Wraps a workspace password change dialog in a command whose Enable always returns false and
 * whose Check always returns Unchecked, so the framework shows it disabled. Run opens the dialog
 * modally and logs any exception's stack trace.
 */
using System;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionWorkspaceChangePassword : CtrlAction
	{
		public _CtrlActionWorkspaceChangePassword()
		{
		}
        public override void Run()
        {           
            try
            {
                _FormChangePassword fChangeWorkspacePwd = new _FormChangePassword();
                fChangeWorkspacePwd.ShowDialog();
            }
            catch (Exception ex)
            {
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return false;
        }

		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
			return state;
		}
	}
}
