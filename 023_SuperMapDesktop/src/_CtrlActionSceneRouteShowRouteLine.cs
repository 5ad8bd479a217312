/*
 * Check box that shows or hides the line of the current fly route. Run copies the check state into
 * the route's IsLinesVisible and then updates the FlyManager. Check reads the same flag back; with
 * no current route the exception is swallowed and the box shows unchecked.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 漫游路线编辑相关功能按钮动作类
	/// </summary>
	internal class _CtrlActionSceneRouteShowRouteLine : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteShowRouteLine(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			base.Run();
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.sceneRouteShowLine);
				ICheckBox item = Caller as ICheckBox;
				CurrentSceneRoute.IsLinesVisible = item.CheckState == CheckState.Checked;
				CurrentFlyManager.Update();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.sceneRouteShowLine);
			}
		}

		public override CheckState Check()
		{
			CheckState result = CheckState.Unchecked;
			try
			{
				if (CurrentSceneRoute.IsLinesVisible)
				{
					result = CheckState.Checked;
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
