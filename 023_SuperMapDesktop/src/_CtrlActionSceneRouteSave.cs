/*
 * Saves the scene's fly routes to an .fpf file, either when the save button is run or when the
 * scene form closes with unsaved changes. Both paths write to FlyPath when it is set and otherwise
 * ask for a file name. Both call ResetSelectedRouteStops before writing and clear NeedSave after a
 * write. The button is enabled only when routes exist and NeedSave is set.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 漫游路线编辑相关功能按钮动作类
	/// </summary>
	internal class _CtrlActionSceneRouteSave : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteSave(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Nothing is asked if another handler has already cancelled the close or nothing
				// has changed.
				if (!e.Cancel && NeedSave)
				{
					DialogResult dialogResult = MessageBox.Show(RealspaceViewResources.String_SaveFpfFile, RealspaceViewResources.String_SaveFpfFileTitle, MessageBoxButtons.YesNoCancel);
					if (dialogResult == DialogResult.Yes)
					{
						if (FlyPath.Length > 0)
						{
							ResetSelectedRouteStops();
							CurrentFlyManager.Routes.ToFile(FlyPath);

							NeedSave = false;
						}
						else
						{
							SaveFileDialog saveFileDialog = new SaveFileDialog();
							saveFileDialog.Filter = RealspaceViewResources.String_RouteFileFilter;
							saveFileDialog.Title = CoreResources.String_Save;
							// If this dialog is dismissed, NeedSave stays set and the form still
							// closes.
							if (saveFileDialog.ShowDialog() == DialogResult.OK)
							{
								ResetSelectedRouteStops();
								CurrentFlyManager.Routes.ToFile(saveFileDialog.FileName);
								NeedSave = false;
							}
						}
					}
					else if (dialogResult == DialogResult.No)
					{
						NeedSave = false;
					}
					else
					{
						e.Cancel = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			base.Run();
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteSave);
				if (NeedSave)
				{
					// With no FlyPath yet, a dialog proposes NewSceneRoutes.fpf as the name.
					if (FlyPath.Length > 0)
					{
						// FunctionStart and FunctionSuccess bracket only the file write, while
						// FunctionRun above logs every click.
						Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneRouteSave);
						ResetSelectedRouteStops();
						CurrentFlyManager.Routes.ToFile(FlyPath);

						NeedSave = false;
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneRouteSave);
					}
					else
					{
						SaveFileDialog saveFileDialog = new SaveFileDialog();
						saveFileDialog.Filter = RealspaceViewResources.String_RouteFileFilter;
						saveFileDialog.Title = CoreResources.String_Save;
						saveFileDialog.FileName = "NewSceneRoutes.fpf";
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneRouteSave);
							ResetSelectedRouteStops();
							CurrentFlyManager.Routes.ToFile(saveFileDialog.FileName);
							// Keeping the chosen path lets the next save write straight to it
							// without a dialog.
							FlyPath = saveFileDialog.FileName;
							NeedSave = false;
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneRouteSave);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteSave);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Any exception here, such as a missing FlyManager, leaves the button disabled.
				if (CurrentFlyManager.Routes.Count > 0 && NeedSave)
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
