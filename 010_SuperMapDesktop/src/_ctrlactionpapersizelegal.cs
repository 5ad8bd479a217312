/*
 * Sets the paper of the active layout window to Legal size and redraws the layout. The button is
 * enabled while a layout window is open and is never shown checked, since the current paper size
 * is never compared.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，将纸张大小设置为Legal的按钮类
	/// </summary>
	class _CtrlActionPaperSizeLegal : CtrlAction
	{
		public _CtrlActionPaperSizeLegal()
		{
		}
		public _CtrlActionPaperSizeLegal(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 覆盖父类的Run方法，实现将纸张大小设置为Legal。
		/// </summary>
		public override void Run()
		{
			try
			{
                // 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutPaperSizeLegal);
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				currentFormLayout.MapLayoutControl.MapLayout.Paper.Size = PaperSize.Legal;
                // Refreshing after the size change makes the new paper outline show at once.
                currentFormLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPaperSizeLegal);
            }
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormLayout currentFormLayout = _PluginLayoutView.CurrentFormLayout;
				// With no layout window open, or if reading it throws, the button stays disabled.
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
			return checkState;
		}
	}
}
