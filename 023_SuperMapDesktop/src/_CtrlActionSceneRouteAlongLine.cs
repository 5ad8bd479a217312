/*
 * Toggles whether the current scene route is flown along its path. The button's checked state
 * shows the route's IsFlyAlongTheRoute flag, and the command is available only when the fly
 * manager's status allows it. CurrentSceneRoute and CurrentFlyManager come from the base class,
 * whose Run is called first.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	using SuperMap.Realspace;
	internal class _CtrlActionSceneRouteAlongLine : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteAlongLine(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			base.Run();
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteFollowRoute);

				// Switching on also fixes the heading, while switching off leaves IsHeadingFixed
				// as it was. Update then passes the change to the fly manager.
				CurrentSceneRoute.IsFlyAlongTheRoute = !CurrentSceneRoute.IsFlyAlongTheRoute;
				if (CurrentSceneRoute.IsFlyAlongTheRoute)
				{
					CurrentSceneRoute.IsHeadingFixed = true;
				}
				CurrentFlyManager.Update();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteFollowRoute);
			}
		}

		public override CheckState Check()
		{
			CheckState state = CheckState.Unchecked;
			try
			{
				// Any exception leaves the state Unchecked.
				if (CurrentSceneRoute.IsFlyAlongTheRoute)
				{
					state = CheckState.Checked;
				}
			}
			catch
			{
				;
			}

			return state;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Available only while a route exists and flying is stopped.
				enable = (CurrentSceneRoute != null && CurrentFlyManager.Status == FlyStatus.Stop);
			}
			catch
			{
				;
			}

			return enable;
		}
	}

}
