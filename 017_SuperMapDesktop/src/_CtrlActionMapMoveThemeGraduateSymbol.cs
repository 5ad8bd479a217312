/*
 * Switches the current map window's control into the move-theme-graduate-symbol action and
 * reflects that state in the UI. Run sets the action, Enable requires an open map form, and Check
 * shows the item checked only while that action is still active, so switching to another action
 * unchecks it.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	using SuperMap.UI;
	using Action = SuperMap.UI.Action;

	internal class _CtrlActionMapMoveThemeGraduateSymbol : CtrlAction
	{
		public _CtrlActionMapMoveThemeGraduateSymbol(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapMoveThemeGrduateSymbol);
				var formMap = _PluginMapView.CurrentFormMap;
				formMap.MapControl.Action = Action.MoveThemeGraduateSymbol;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMoveThemeGrduateSymbol);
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

				if (formMap.MapControl.Action == Action.MoveThemeGraduateSymbol)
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
