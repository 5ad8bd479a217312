/*
 * Toolbar toggle that shows or hides the paper grid of the active layout window, and shows as
 * checked while that grid is visible. Enable only requires an open layout window. Run and Check
 * read _PluginLayoutView.CurrentFormLayout on every call, so they act on whichever window is
 * current at that moment.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 显示/隐藏 栅格线的按钮类
	/// </summary>
	class _CtrlActionIsGridsVisiable : CtrlAction
	{
		public _CtrlActionIsGridsVisiable()
		{
		}
		public _CtrlActionIsGridsVisiable(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现“显示/隐藏栅格线”的功能。
		/// </summary>
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutRefresh);
                //得到LayOutView的当前活动窗口
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				if (currentFormLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
				{
					//使栅格线为非激活状态，使栅格线的属性为不可用
					currentFormLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = false;
					// Hiding also turns off snapping to the grid; showing the grid again leaves
					// IsSnapable as it is.
					currentFormLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = false;
				}
				else
				{
					//使栅格线为激活状态
					currentFormLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = true;
				}
			}
			catch (System.Exception ex)
			{
				// With no layout window open, the property access throws and is logged under
				// LayoutRefresh.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutRefresh);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				if (currentFormLayout != null)
				{
					enable = true;
				}
			}
			catch
			{
			}
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				// Any exception, such as no open window, leaves the button unchecked.
				if (currentFormLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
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
