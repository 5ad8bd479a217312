/*
 * Puts the current map window's control into circle-selection mode. The command is enabled
 * whenever a map form is current, and it shows checked while the control's action is still
 * SelectCircle.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	using SuperMap.UI;
	using Action = SuperMap.UI.Action;

	internal class _CtrlActionSelectCircle : CtrlAction
	{
		public _CtrlActionSelectCircle()
		{ }

		public _CtrlActionSelectCircle(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				// The usage record comes before the action change, so it is logged even if setting
				// the action then fails.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSelectCircle);
				var formMap = _PluginMapView.CurrentFormMap;
				formMap.MapControl.Action = Action.SelectCircle;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSelectCircle);
			}
		}

		public override bool Enable()
		{
			bool result = false;
			if (_PluginMapView.CurrentFormMap != null)
			{
				result = true;
			}
			return result;
		}

		public override CheckState Check()
		{
			CheckState isChecked = CheckState.Unchecked;

			try
			{
				var formMap = _PluginMapView.CurrentFormMap;

				if (formMap.MapControl.Action == Action.SelectCircle)
				{
					isChecked = CheckState.Checked;
				}
			}
			catch
			{ }

			return isChecked;
		}
	}
}
