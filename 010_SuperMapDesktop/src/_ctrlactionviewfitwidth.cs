/*
 * Zooms the active layout window so that the paper width fills the view. The button is enabled
 * only while a layout window is open and no map element is active (ActiveGeoMapID is -1), and it
 * is never shown checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，按纸张宽度显示的按钮类
	/// </summary>
	class _CtrlActionViewFitWidth : CtrlAction
	{
		public _CtrlActionViewFitWidth()
		{
		}
		public _CtrlActionViewFitWidth(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现按纸张宽度显示的功能。
		/// </summary>
		public override void Run()
		{
			// A failure here, such as having no layout window open, is logged under
			// LayoutViewFitWidth.
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewFitWidth);
                //得到LayOutView的当前活动窗口
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				//按纸张宽度显示
                currentFormLayout.MapLayoutControl.MapLayout.ZoomToPaperWidth();
			}
			catch(System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewFitWidth);
			} 
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
                // While a map element is active, for example with ID 2, the button is disabled
                // even though a window is open.
                if (currentFormLayout != null && currentFormLayout.MapLayoutControl.ActiveGeoMapID == -1)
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
			return checkState;
		}
	}
}
