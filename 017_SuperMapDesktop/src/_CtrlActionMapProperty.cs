/*
 * Shows and activates the dock bar registered for _ControlMapProperty, and is enabled only while
 * the active form is an IFormMap. A missing dock bar is ignored, and errors in Run only write
 * their stack trace to the output.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 地图属性控件
	/// </summary>
	class _CtrlActionMapProperty : CtrlAction
	{
		public _CtrlActionMapProperty(
				IBaseItem caller,
				IForm formClass) : base(caller, formClass)
		{

		}
		public override void Run()
		{
			try
			{
				IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlMapProperty)];
				if (bar != null)
				{
					bar.Visible = true;
					bar.Active();
				}

			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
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
			return CheckState.Unchecked;
		}
	}
}
