/*
 * Pan tool for the map inside a layout. Run sets the active layout window's MapAction to Pan, and
 * Check shows the button checked while that action is set. The button is enabled only while a map
 * element is active, that is while ActiveGeoMapID is not -1. With no window open, the exception is
 * swallowed and the button stays disabled.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 漫游按钮类
	/// </summary>
	class _CtrlActionMapPan : CtrlAction
	{
		public _CtrlActionMapPan()
		{
		}
		public _CtrlActionMapPan(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现激活Map的漫游按钮。
		/// </summary>
		public override void Run()
		{
			// Only MapAction changes; LayoutAction and TrackMode keep their values, unlike in the
			// page pan action.
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutMapPan);
                //得到LayOutView的当前活动窗口
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
                // 激活指定窗口的漫游状态
                currentFormLayout.MapLayoutControl.MapAction = SuperMap.UI.Action.Pan;
			}
			catch(System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutMapPan);
			} 
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
                FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
                if (currentFormLayout.MapLayoutControl.ActiveGeoMapID != -1)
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
				///如果当前正在进行漫游的话，就设置为检查
				if (currentFormLayout.MapLayoutControl.MapAction == SuperMap.UI.Action.Pan)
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
