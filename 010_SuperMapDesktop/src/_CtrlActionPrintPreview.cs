/*
 * Toggles print preview on the current layout window and shows that state as the command's check
 * mark. Run flips MapLayout.PrintPreview and then refreshes the layout. Check reads the same flag,
 * so the button state follows whatever Run last set. Enable requires only a current layout window.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Layout;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 打印预览
	/// </summary>
	internal class _CtrlActionPrintPreview:CtrlAction
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public _CtrlActionPrintPreview()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller">执行此Action的对象</param>
		public _CtrlActionPrintPreview(IBaseItem caller,IForm formClass)
			:base(caller,formClass)
		{

		}

		/// <summary>
		/// 执行 打印预览
		/// </summary>
		public override void Run()
		{
			try
			{
				// The function run is recorded before toggling. Any exception, including one from
				// a missing layout, is logged under PrintPreview.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PrintPreview);
				FormLayout layout = _PluginLayoutView.CurrentFormLayout;

				//如果当前页布局为打印页面布局类型的布局,设置当前布局页面状态为初始恢复页面状态
				if (layout.MapLayoutControl.MapLayout.PrintPreview)
				{
					layout.MapLayoutControl.MapLayout.PrintPreview = false;
				}
				else
				{
					//如果当前页布局为非打印页面布局类型的布局,需要设置页面布局向导进入页面布局模式
					layout.MapLayoutControl.MapLayout.PrintPreview = true;
				}

				// The refresh comes after the flag change, so the redraw uses the new PrintPreview
				// value.
				layout.MapLayoutControl.MapLayout.Refresh();
			}
			catch (Exception exception)
			{
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.PrintPreview);
			}
		}

		/// <summary>
		/// 布局打印预览是否enable
		/// </summary>
		/// <returns>enable状态</returns>
		public override bool Enable()
		{
			bool enabled = false;
			try
			{
				FormLayout layout = _PluginLayoutView.CurrentFormLayout;
				if (layout != null)
				{
					enabled = true;
				}
			}
			catch
			{
			}

			return enabled;
		}

		/// <summary>
		/// 布局回路打印预览是否选中
		/// </summary>
		public override System.Windows.Forms.CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;

			try
			{
				FormLayout layout = _PluginLayoutView.CurrentFormLayout;

				// The check is Checked only when PrintPreview is true. A null layout throws, the
				// exception is swallowed, and the state stays Unchecked.
				if (layout.MapLayoutControl.MapLayout.PrintPreview)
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
