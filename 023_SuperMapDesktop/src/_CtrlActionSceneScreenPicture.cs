/*
 * Loads an image file as a picture on the active scene's screen layer. The picture is placed at
 * the centre of the scene control and sized to the image's pixel size. It gets an opaque white
 * fill, and the file name without its extension is used as its tag. Enable requires an active
 * scene window.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;

	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.UI;

	/// <summary>
	/// 加载图片到屏幕上的的按钮
	/// </summary>
	internal class _CtrlActionSceneScreenPicture : CtrlAction
	{
		public _CtrlActionSceneScreenPicture(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneLoadScreenPicture);
				OpenFileDialog openFileDlg = new OpenFileDialog();
				openFileDlg.Filter = Properties.RealspaceViewResources.String_SceneScreenPictureFileFilter;
				openFileDlg.Title = Properties.RealspaceViewResources.String_OpenSceneScreenPictureDialogTitle;
				if (openFileDlg.ShowDialog() == DialogResult.OK)
				{
					// Tracking moves to "start" only after a file has been picked; a cancelled
					// dialog is recorded as a run only.
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionID_SceneLoadScreenPicture);
					FormScene formActive = Application.ActiveForm as FormScene;
					Rectangle clsRect = formActive.SceneControl.Bounds;
					// The bitmap is opened only to read the image's pixel width and height for the
					// picture.
					Bitmap bmp = new Bitmap(openFileDlg.FileName);
					// The centre uses integer division of the control bounds. For example, 801 by
					// 600 gives (400, 300, 0).
					GeoPicture3D g3D = new GeoPicture3D(openFileDlg.FileName, new Point3D(clsRect.Width / 2, clsRect.Height / 2, 0), bmp.Width, bmp.Height, 0);
					g3D.Style3D = new SuperMap.Data.GeoStyle3D();
					// A fill of opaque white keeps the image's own colours.
					g3D.Style3D.FillForeColor = Color.FromArgb(255, 255, 255, 255);
					ScreenLayer3D sl3D = formActive.SceneControl.Scene.ScreenLayer;
					// The file name without its extension becomes the item's name on the screen
					// layer, so "logo.png" becomes "logo".
					sl3D.Add(g3D, Path.GetFileNameWithoutExtension(openFileDlg.FileName));
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_SceneLoadScreenPicture);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneLoadScreenPicture);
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
			{ }

			return enable;
		}
	}
}
