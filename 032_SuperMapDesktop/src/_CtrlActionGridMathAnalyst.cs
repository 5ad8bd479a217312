/*
 * A command that opens the _FormGridMathAnalyst dialog modally when the license passes the same
 * flag test, and is enabled while the workspace has any datasource. On failure, only the
 * exception's stack trace is written to the output.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionGridMathAnalyst : CtrlAction
    {
        public _CtrlActionGridMathAnalyst()
        {
        }

        public override void Run()
        {
            try
            {
                bool isDesktopPro4 = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.DesktopPro) == (int)LicenseType.DesktopPro);
                bool isDesktopAnalyst4 = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.DesktopAnalyst) == (int)LicenseType.DesktopAnalyst);
                bool isPlatinum = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.Platinum) == (int)LicenseType.Platinum);

                LicenseType desType = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Developer);
                // The command is refused unless one of DesktopPro, DesktopAnalyst or Platinum has
                // all its bits set and the Developer bits are all set as well.
                if ((!isDesktopPro4 && !isDesktopAnalyst4 && !isPlatinum) || desType != LicenseType.Developer)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Usage is recorded only after the license check passes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GridMathAnalyst);
                _FormGridMathAnalyst form = new _FormGridMathAnalyst();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception while reading the count is swallowed and leaves the command
                // disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
