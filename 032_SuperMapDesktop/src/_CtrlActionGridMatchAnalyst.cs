/*
 * A menu action that opens the grid match analysis dialog once the license allows spatial
 * analysis, and enables itself when any datasource is open. Unlike dissolve, usage is recorded
 * only after the license check passes.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 栅格匹配分析，可以选择源数据集及目标合并数据集进行栅格匹配。
	/// </summary>
	internal class _CtrlActionGridMatchAnalyst : CtrlAction
	{
		public _CtrlActionGridMatchAnalyst()
		{
		}

		public override void Run()
		{
			try
			{
				bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional) == LicenseType.Professional;
				bool isAdvanced = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Advanced) == LicenseType.Advanced;
				bool isStandard = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Standard) == LicenseType.Standard;
				bool supportSpatialAnalyst = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.SpatialAnalyst) == LicenseType.SpatialAnalyst;
				// && binds before ||, so this reads as (no edition flag) or (no SpatialAnalyst
				// flag). Professional|SpatialAnalyst passes, and SpatialAnalyst alone fails.
				if (!isProfessional && !isAdvanced && !isStandard || !supportSpatialAnalyst)
				{
					MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GridMatchAnalyst);
				_FormGridMatchAnalyst frmAgent = new _FormGridMatchAnalyst();
				frmAgent.ShowDialog();
			}
			catch (Exception exception)
			{
				// Only the stack trace is written, without the exception message or an exception
				// info type.
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{
			}
			return enable;
		}
	}
}
