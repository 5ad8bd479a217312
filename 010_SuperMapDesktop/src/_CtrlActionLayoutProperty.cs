/*
 * Opens the layout element property panel. Run makes the dock bar registered for _LayoutProperty
 * visible and activates it. Enable turns the command on only while the active form is a layout
 * window.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayoutProperty : CtrlAction
	{
		public _CtrlActionLayoutProperty()
			: base()
		{
		}
		public _CtrlActionLayoutProperty(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				// The dock bar manager is indexed by the panel's type.
				IDockBar dockBarMapLayoutElementProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_LayoutProperty)];
				dockBarMapLayoutElementProperty.Visible = true;
				dockBarMapLayoutElementProperty.Active();

			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
			// Stays false if the cast or any lookup fails, which greys out the command.
			bool enable = false;

			try
			{
				//当前窗口不为“地图布局窗口”，则选项置灰（控制点击菜单时是否置灰）
				IFormLayout formLayout = Application.ActiveForm as IFormLayout;

				if (formLayout != null)
				{
					enable = true;
				}
			}
			catch { }

			return enable;
		}
	}
}
