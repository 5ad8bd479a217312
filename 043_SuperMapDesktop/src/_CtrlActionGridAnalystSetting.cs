/*
 * Shows the plugin's shared grid analysis settings dialog, enabled when the workspace has any
 * datasource; an exception while counting leaves it disabled.
 */
namespace SuperMap.Desktop
{
	internal class _CtrlActionGridAnalystSetting : CtrlAction
	{
		public _CtrlActionGridAnalystSetting()
		{
		}

		public override void Run()
		{
			_PluginSpatialAnalyst.FormGridAnalystSetting.ShowDialog();
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{
			}
			return result;
		}
	}
}
