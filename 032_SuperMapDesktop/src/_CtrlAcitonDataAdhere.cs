/*
 * A command that checks the license flags and, if they pass, opens the _FormCombinLittlePolygon
 * dialog modally. It reports itself enabled while the workspace holds at least one writable
 * datasource. Run logs the call, tests the license and then shows the form, sending any exception
 * to the application output tagged with this function's ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlAcitonDataAdhere : CtrlAction
    {
        public _CtrlAcitonDataAdhere(IBaseItem caller, IForm formClass) :
            base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The call is recorded before the license check, so refused attempts are logged
                // too.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID._CtrlAcitonDataAdhere);

                // A flag counts only when all of its bits are set in DesktopType. One of these
                // three flags, plus the full Developer bits, is required, so a Platinum type
                // without the Developer bits is refused.
                bool isDesktopPro4 = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.DesktopPro) == (int)LicenseType.DesktopPro);
                bool isDesktopAnalyst4 = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.DesktopAnalyst) == (int)LicenseType.DesktopAnalyst);
                bool isPlatinum = (((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.Platinum) == (int)LicenseType.Platinum);

                LicenseType desType = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Developer);
                if ((!isDesktopPro4 && !isDesktopAnalyst4 && !isPlatinum) || desType != LicenseType.Developer)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _FormCombinLittlePolygon formCombine = new _FormCombinLittlePolygon();
                formCombine.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID._CtrlAcitonDataAdhere);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Datasources datasours = Application.ActiveApplication.Workspace.Datasources;
                // The scan does not stop at the first writable datasource. If an exception
                // interrupts it, enable keeps whatever value it held, which is false if no
                // writable datasource was found yet.
                foreach (Datasource datasour in datasours)
                {
                    if (!datasour.IsReadOnly)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
