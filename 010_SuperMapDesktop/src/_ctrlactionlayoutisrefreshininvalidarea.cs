/*
 * Toggle for partial redrawing of the active layout window. Run inverts
 * MapLayoutControl.RefreshInInvalidArea, and Check shows the button checked while that setting is
 * on.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，激活或撤销局部刷新的按钮类
	/// </summary>
	class _CtrlActionLayoutIsRefreshInInvalidArea : CtrlAction
	{
		public _CtrlActionLayoutIsRefreshInInvalidArea()
		{
		}
		public _CtrlActionLayoutIsRefreshInInvalidArea(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现激活或则撤销局部刷新。
		/// </summary>
		public override void Run()
		{
			// Each press inverts the current setting, so two presses restore it; with no layout
			// window open the access throws and is logged.
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutIsRefreshInInvalidArea);

                //得到LayOutView的当前活动窗口
                FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;

                //设置当前的属性
				currentFormLayout.MapLayoutControl.RefreshInInvalidArea = !currentFormLayout.MapLayoutControl.RefreshInInvalidArea;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutIsRefreshInInvalidArea);
			}
		}	

		public override bool Enable()
		{
			bool enable = false;
			// This check needs no try block because CurrentFormLayout is only read and compared
			// with null.
			if (_PluginLayoutView.CurrentFormLayout != null)
			{
				enable = true;
			}
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				//如果当前正在使用局部刷新的话，就设置为检查
				if (currentFormLayout.MapLayoutControl.RefreshInInvalidArea)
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
