/*
 * Runs a desktop command that opens a modal topology-check dialog once the license flags pass. Run
 * applies the license test and shows the form. Enable turns the command on only when some
 * datasource in the workspace holds a point, line or region dataset, and Check always returns
 * Unchecked. Unlike the region-building command, this one records no usage before the license
 * test.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Data.Topology;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 拓扑检查
    /// </summary>
    class _CtrlActionDatasetTopoCheck : CtrlAction
    {
        public _CtrlActionDatasetTopoCheck(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                #region StaticLicense
                bool professional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional) == LicenseType.Professional;
                bool ultimate = (LicenseType.Ultimate & CommonToolkit.ApplicationInfoWrap.DesktopType) == LicenseType.Ultimate;
                bool enterprise = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.Enterprise) == (int)LicenseType.Enterprise;
                LicenseType test = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.CustomConfig;

                // This uses the same rule as the region command: CustomConfig must be fully set
                // along with at least one of Professional, Ultimate or Enterprise. Otherwise an
                // error box shows and the dialog is skipped.
                if ((!professional && !ultimate && !enterprise) || (test != LicenseType.CustomConfig))
                {
                    System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                #endregion
                _FormTopoCheck frmTopoCheck = new _FormTopoCheck();
                frmTopoCheck.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace reaches the output, and the exception is swallowed.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            // If an exception occurs during the scan, the method returns whatever value result
            // held at that point.
            try
            {
                // The loop walks every dataset of every datasource. Datasets of any other type do
                // not enable the command.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Point ||
                            dataset.Type == DatasetType.Line ||
                            dataset.Type == DatasetType.Region)
                        {
                            result = true;
                            // The break leaves only the inner loop, so the remaining datasources
                            // are still walked, but result is never set back to false.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            return state;
        }
    }
}
