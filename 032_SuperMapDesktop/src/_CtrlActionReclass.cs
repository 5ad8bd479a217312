/*
 * Reclass command that follows the same license gate as the terrain command. It then records
 * FunctionID.Reclass and opens _FormReclass modally. It differs in logging only the exception's
 * stack trace, without a type or function ID. Enable depends only on the datasource count.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Spatial Analyst 重分类
    /// </summary>
    internal class _CtrlActionReclass : CtrlAction
    {
        public _CtrlActionReclass()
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

                // The dialog opens only when DesktopType carries ProfessionalRealspace plus
                // ProfessionalAnalyst, UGC or InformationProcessing; any other combination shows
                // the license error box and returns.
                if ((!mbAnalysis && !mbUGDataMiner && !mbSM) || (licenseArt != LicenseType.ProfessionalRealspace))
                {
                    System.Windows.Forms.MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Reclass);

                _FormReclass form = new _FormReclass();
                form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, so the exception message itself does not reach
                // the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                int count = Application.ActiveApplication.Workspace.Datasources.Count;
                // A workspace with zero datasources disables the command; a throw while reading
                // the count does the same.
                enabled = count > 0;
            }
            catch
            {
            }

            return enabled;
        }
    }
}
