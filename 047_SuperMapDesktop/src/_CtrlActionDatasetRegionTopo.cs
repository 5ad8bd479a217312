/*
 * Runs a desktop command that records the call, checks the license flags and then opens a modal
 * dialog that builds a region dataset from line data. Enable turns the command on only when the
 * workspace has at least one datasource, and Check always reports it as unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Data.Topology;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 根据线数据集创建面数据集
    /// </summary>
    class _CtrlActionDatasetRegionTopo : CtrlAction
    {
        public _CtrlActionDatasetRegionTopo(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                #region 计数
                // The call is recorded before the license test, so it is counted even when that
                // test then stops the command.
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)135428);
                #endregion

                #region StaticLicense
                // Each flag is true only when all bits of its license type are set in the desktop
                // type. The CustomConfig bits are kept as a masked value for the comparison below.
                bool professional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional) == LicenseType.Professional;
                bool ultimate = (LicenseType.Ultimate & CommonToolkit.ApplicationInfoWrap.DesktopType) == LicenseType.Ultimate;
                bool enterprise = ((int)CommonToolkit.ApplicationInfoWrap.DesktopType & (int)LicenseType.Enterprise) == (int)LicenseType.Enterprise;
                LicenseType test = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.CustomConfig;

                // The command goes on only when CustomConfig is fully set and at least one of
                // Professional, Ultimate or Enterprise is set. For example, Professional without
                // CustomConfig shows the error box and returns.
                if ((!professional && !ultimate && !enterprise) || (test != LicenseType.CustomConfig))
                {
                    System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_LicenseError, SuperMap.Desktop.Properties.CoreResources.String_LicenseErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                #endregion
                _FormTopoCreateRegion frmTopoCreateLine = new _FormTopoCreateRegion();
                frmTopoCreateLine.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the message, and the exception is not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            // An exception while reading the workspace leaves result false, so the command stays
            // disabled.
            try
            {
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    result = true;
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
