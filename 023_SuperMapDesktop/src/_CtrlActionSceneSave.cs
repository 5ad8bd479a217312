/*
 * Saves the active 3D scene window through its own Save method. Enable requires the active form to
 * be a scene window.
 */
namespace SuperMap.Desktop
{
	using System;
	/// <summary>
	/// 三维--保存
	/// </summary>
	internal class _CtrlActionSceneSave : CtrlAction
	{
		public _CtrlActionSceneSave()
		{
		}
		/// <summary>
		/// 保存
		/// </summary>
		public override void Run()
		{
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				// Saving is left to the form, and errors are written to the output window.
				formScene.Save();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					//打开了三维窗口
					enable = true;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
