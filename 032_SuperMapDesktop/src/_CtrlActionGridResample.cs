/*
 * A menu action for grid resampling. It checks that the desktop license carries an edition flag
 * plus DataProcess, records usage, then shows the resample dialog. Availability depends only on
 * the workspace holding at least one datasource, not on any grid dataset being present.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 栅格重采样，可以通过设置分辨率、采样窗口对栅格数据集进行重采样分析。
	/// </summary>
	internal class _CtrlActionGridResample : CtrlAction
	{
		/// <summary>
		/// 构造函数，初始化CtrlActionGridResample。
		/// </summary>
		public _CtrlActionGridResample()
		{
		}

		/// <summary>
		/// 执行栅格重采样分析方法。
		/// </summary>
		public override void Run()
		{
			try
			{
                bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Professional) == LicenseType.Professional;
                bool isAdvanced = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Advanced) == LicenseType.Advanced;
                bool isStandard = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Standard) == LicenseType.Standard;
                bool supportDataProcess = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.DataProcess) == LicenseType.DataProcess;
                // A refusal shows an error box and returns before usage is recorded; for example,
                // a Standard license without DataProcess stops here.
                if (!isProfessional && !isAdvanced && !isStandard || !supportDataProcess)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GridResample);
				_FormGridResample frmAgent = new _FormGridResample();
				frmAgent.ShowDialog();
			}
			catch (Exception exception)
			{
				// Exceptions from the license read or from the dialog are reduced to their stack
				// trace in the output window.
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		/// <summary>
		/// 方法只有在存在数据源的情况下才可用。
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Reading through a null workspace throws and is caught, which leaves the action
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
