/*
 * A menu action that opens the dissolve dialog after checking the desktop license flags, and
 * enables itself while the workspace holds at least one datasource. Usage is recorded through
 * FunctionRun before the license test, so a refused run is still counted.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 融合操作，可以选择对数据源下的数据集进行融合。
	/// </summary>
	internal class _CtrlActionDissolve : CtrlAction
	{
		public _CtrlActionDissolve()
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Dissolve);
				bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional) == LicenseType.Professional;
				bool isAdvanced = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Advanced) == LicenseType.Advanced;
				bool isStandard = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Standard) == LicenseType.Standard;
				bool supportDataProcess = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.DataProcess) == LicenseType.DataProcess;
				// The check passes only with an edition flag (Professional, Advanced or Standard)
				// together with DataProcess. For example, Standard|DataProcess opens the dialog,
				// while Advanced alone shows the license error.
				if (!isProfessional && !isAdvanced && !isStandard || !supportDataProcess)
				{
					MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				_FormDissolve frmAgent = new _FormDissolve();
				frmAgent.ShowDialog();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Any exception, such as a missing workspace, leaves the action disabled.
				enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{
			}
			return enable;
		}
	}
}
