/*
 * Opens the layout settings dialog modally. The button is enabled only while a layout window is
 * open and is never shown checked. Run neither records the use nor reads the dialog's result.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，打开布局属性设置窗口的按钮类
	/// </summary>
	class _CtrlActionLayoutSetting : CtrlAction
	{
		public _CtrlActionLayoutSetting()
            : base()
		{
		}
		public _CtrlActionLayoutSetting(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				// 以窗口的模式，打开设置布局属性的窗口
				_FormLayoutSetting dlg = new _FormLayoutSetting();
				// ShowDialog blocks until the dialog closes; its result is discarded.
				dlg.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
			// The button is never shown pressed.
			return checkState;
		}
	}	
}
