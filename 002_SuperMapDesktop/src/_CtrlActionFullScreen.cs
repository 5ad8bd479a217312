/*
 * Menu action that toggles the main form's full-screen mode, shows a check mark while that mode is
 * on, and is enabled only when an active form exists; errors in Run and Check are written to the
 * output as stack traces.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 全屏控制菜单动作
	/// </summary>
	internal class _CtrlActionFullScreen : CtrlAction
	{
		public _CtrlActionFullScreen()
		{
		}

		#region override method
		/// <summary>
		/// 执行方法
		/// </summary>
		public override void Run()
		{
			try
			{
				((IForm)Application.ActiveApplication.MainForm).FullScreen = !((IForm)Application.ActiveApplication.MainForm).FullScreen;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 返回菜单按钮的选中状态
		/// </summary>
		public override CheckState Check()
		{
			// Starts unchecked, so the menu shows no check if reading the main form throws.
			CheckState state = CheckState.Unchecked;

			try
			{
				if (((IForm)Application.ActiveApplication.MainForm).FullScreen)
				{
					state = CheckState.Checked;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

			return state;
		}

		/// <summary>
		/// 返回菜单项的可用性
		/// </summary>
		public override bool Enable()
		{
			bool enable = false;

			try
			{
				// Any exception is swallowed here and leaves the action disabled.
				enable = (!object.Equals(Application.ActiveForm, null));
			}
			catch
			{ }			

			return enable;
		}
		#endregion
	}
}
