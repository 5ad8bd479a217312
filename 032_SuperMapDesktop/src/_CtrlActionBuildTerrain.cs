/*
 * Gates the build-terrain dialog behind a license check, records the function's use, and then
 * shows _FormBuildTerrain modally. Enable only asks whether the workspace has any datasource, so
 * the license is checked on Run, not when deciding whether to enable. Exceptions go to the output
 * together with their type and the function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionBuildTerrain : CtrlAction
    {
        public _CtrlActionBuildTerrain()
            : base()
        { 
        }

        public override void Run()
        {
            try
            {
                bool mbAnalysis = ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.ProfessionalAnalyst) == LicenseType.ProfessionalAnalyst);
                bool mbUGDataMiner = ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.UGC) == LicenseType.UGC);
                bool mbSM = ((CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.InformationProcessing) == LicenseType.InformationProcessing);
                LicenseType licenseArt = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.ProfessionalRealspace);

                // Both parts must pass: at least one of the three edition flags and the
                // ProfessionalRealspace flag. For example, ProfessionalAnalyst alone fails the
                // second test and shows the error box.
                if ((!mbAnalysis && !mbUGDataMiner && !mbSM) || (licenseArt != LicenseType.ProfessionalRealspace))
                {
                    System.Windows.Forms.MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This is reached only after the license passes, so refused runs are not recorded.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BuildTerrain);

                _FormBuildTerrain form = new _FormBuildTerrain();
                form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BuildTerrain);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                int count = Application.ActiveApplication.Workspace.Datasources.Count;
                // Read-only datasources count here, unlike the writable-only test in the
                // aggregate-polygon command.
                enabled = count > 0;
            }
            catch
            {
            }

            return enabled;
        }
    }
}
