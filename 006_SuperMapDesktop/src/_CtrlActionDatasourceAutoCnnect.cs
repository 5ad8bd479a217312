/*
 * Ribbon action that toggles the auto-connect flag of a datasource and shows its current value as
 * a check mark. Run, Enable and Check each give a single active datasource priority, then fall
 * back to the datasource of the first active dataset.
 */
namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据源自动连接控件动作类
	/// </summary>
	internal class _CtrlActionDatasourceAutoCnnect : CtrlAction
	{
		public _CtrlActionDatasourceAutoCnnect()
			: base()
		{
		}

		public override void Run()
		{
			try
			{
				if (Application.ActiveDatasources.Length == 1)
				{
					SuperMap.Data.Datasource datasource = Application.ActiveDatasources[0];
					// Flips rather than sets, so each Run alternates the flag.
					datasource.IsAutoConnect = !datasource.IsAutoConnect;
				}
				else if (Application.ActiveDatasets.Length > 0)
				{
					// With datasets from several datasources active, only the first dataset's
					// datasource is toggled.
					SuperMap.Data.Datasource datasource = Application.ActiveDatasets[0].Datasource;
					datasource.IsAutoConnect = !datasource.IsAutoConnect;
				}
			}
			catch(System.Exception e)
			{
				// Failures are reported to the application output as a stack trace instead of
				// being rethrown.
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// The two conditions match the two branches of Run, so the action is enabled
				// exactly when Run has a datasource to toggle.
				enable = Application.ActiveDatasets.Length > 0 || Application.ActiveDatasources.Length == 1;
			}
			catch
			{
			}
			return enable;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState check = System.Windows.Forms.CheckState.Unchecked;
			try
			{
				// Uses the same priority as Run, so the check mark shows the flag that Run would
				// flip.
				if (Application.ActiveDatasources.Length == 1)
				{
					if (Application.ActiveDatasources[0].IsAutoConnect)
					{
						check = System.Windows.Forms.CheckState.Checked;
					}
				}
				else if (Application.ActiveDatasets.Length > 0)
				{
					if (Application.ActiveDatasets[0].Datasource.IsAutoConnect)
					{
						check = System.Windows.Forms.CheckState.Checked;
					}
				}
			}
			catch
			{
			}
			return check;
		}
	}
}
