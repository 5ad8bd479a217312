/*
 * Exports the active 3D scene as a picture. Run opens _FormSceneSavePicture as a modal dialog on
 * the active scene's SceneControl. Enable requires the active form to be a scene window.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	/// <summary>
	/// 三维--输出图片
	/// </summary>
	internal class _CtrlActionSceneOutputPicture : CtrlAction
	{
		public _CtrlActionSceneOutputPicture()
		{
		}

		/// <summary>
		/// 运行"输出"命令
		/// </summary>
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneOutput);
				IFormScene formScene = Application.ActiveForm as IFormScene;
				_FormSceneSavePicture formOutput = new _FormSceneSavePicture();
				// The dialog works on the live scene control, so it needs to be set before
				// ShowDialog.
				formOutput.SceneControl = formScene.SceneControl; //传入三维窗口的对象
				formOutput.ShowDialog();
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
