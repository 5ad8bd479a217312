/*
 * Handles the route time-length unit combo box. When the unit changes, the time-length ribbon
 * action recomputes the value it shows.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.Realspace;
	using SuperMap.Desktop.UI;
	internal class _CtrlActionSceneRouteTimeLengthUnit : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteTimeLengthUnit(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			IComboBox comboBox = Caller as IComboBox;
			// With nothing selected, the combo box falls back to its first unit.
			if (comboBox.SelectedIndex == -1)
			{
				comboBox.SelectedIndex = 0;
			}
		}

		public override void Run()
		{
			base.Run();

			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteUnit);

				// The time-length action is looked up in the ribbon by its type.
				IBaseItem ctrlActionTimeLength = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteTimeLength)];
				_CtrlActionSceneRouteTimeLength ctrlAction = ctrlActionTimeLength.CtrlAction as _CtrlActionSceneRouteTimeLength;
				ctrlAction.UpdateValue();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteUnit);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Available while a route exists and the fly status is anything other than FLYING.
				enable = (CurrentSceneRoute != null && CurrentFlyManager.Status != FlyStatus.FLYING);
			}
			catch
			{
				;
			}

			return enable;
		}
	}

}
