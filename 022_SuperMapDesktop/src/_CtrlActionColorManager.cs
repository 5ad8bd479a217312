/*
 * Menu action that opens the color manager dialog modally and writes the stack trace of any
 * exception to the output window.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 颜色管理菜单项
	/// </summary>
	// ReSharper disable once InconsistentNaming
	internal class _CtrlActionColorManager : CtrlAction
	{
		public _CtrlActionColorManager()
			: base()
		{
		}

		public _CtrlActionColorManager(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				_FormColorManager colorManager = new _FormColorManager();
				colorManager.ShowDialog();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}

		}

		public override bool Enable()
		{
			// Returns true on every call, whatever the state of the workspace.
			bool enable = false;
			try
			{
				enable = true;
			}
			catch
			{
			}

			return enable;
		}
	}
}
