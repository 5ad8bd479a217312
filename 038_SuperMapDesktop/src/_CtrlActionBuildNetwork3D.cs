/*
 * A menu action that opens the 3D network build dialog. It runs only if the desktop license
 * includes the Flash flag, and it is enabled only while the workspace holds at least one
 * datasource.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionBuildNetwork3D : CtrlAction
    {
        public _CtrlActionBuildNetwork3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The bitwise AND keeps only the Flash bit of the desktop type, so any license
                // that lacks that flag gets the error box and no dialog.
                if ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Flash) != LicenseType.Flash)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _FormBuildNetwork3D form = new _FormBuildNetwork3D();
                form.ShowDialog();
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
                // Any exception while reading the workspace leaves enable false, so the action
                // shows as disabled.
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
