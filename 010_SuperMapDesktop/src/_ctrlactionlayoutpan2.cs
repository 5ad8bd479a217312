/*
 * Pan2 tool for the layout page itself. Run switches the active layout window's LayoutAction to
 * Pan2 with TrackMode.Edit, and Check shows the button checked while that action is set. It is
 * enabled only when no map element is active, which is the opposite of the map pan action.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 漫游按钮类
	/// </summary>
	class _CtrlActionLayoutPan2 : CtrlAction
	{
		static _CtrlActionLayoutPan2()
		{
		}
		public _CtrlActionLayoutPan2()
		{
		}
		public _CtrlActionLayoutPan2(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现激活地漫游按钮。
		/// </summary>
		public override void Run()
		{
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPan2);

                //得到LayOutView的当前活动窗口
                FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;

                // 激活指定窗口的漫游状态
                currentFormLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Pan2;
                currentFormLayout.MapLayoutControl.TrackMode = TrackMode.Edit;
			}
			catch(System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPan2);
			} 
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				// An ActiveGeoMapID of -1 means no map element is active; while one is active, for
				// example with ID 3, the button is disabled.
				if (currentFormLayout != null && currentFormLayout.MapLayoutControl.ActiveGeoMapID == -1)
				{
					enable = true;
				}
			}
			catch(Exception ex)
			{
				// Failures here are written to the output window, while Check swallows its own
				// failures.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				///如果当前正在进行漫游的话，就设置为检查
				if (currentFormLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.Pan2)
				{
					checkState = CheckState.Checked;
				}
			}
			catch
			{
			}
			return checkState;
		}

	}
}
