/*
 * Loads a fly route file into the current fly manager. Unsaved changes in the current routes are
 * offered for saving before they are replaced. On success the file becomes the current FlyPath,
 * the first route is selected, and the route manager dock bar is shown. A failed load is reported
 * in the output window and recorded as a failed function run. Enable blocks opening while a
 * current route is flying.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Realspace;
	using SuperMap.UI;
	/// <summary>
	/// 打开三维飞行路线
	/// </summary>
	internal class _CtrlActionSceneRouteOpen : _CtrlActionSceneRouteCurrent
	{
		public _CtrlActionSceneRouteOpen(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		public override void Run()
		{
			// The base Run goes first, so that state such as CurrentFlyManager and NeedSave is
			// ready for the checks below.
			base.Run();
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneRouteOpen);

				OpenFileDialog openFile = new OpenFileDialog();
				openFile.Filter = Properties.RealspaceViewResources.String_RouteFileFilter;
				openFile.Title = Properties.RealspaceViewResources.String_OpenRouteDialogTitle;
				if (openFile.ShowDialog() == DialogResult.OK)
				{
					//当路线改变并没有保存的时候
					if (this.NeedSave)
					{
						//保存
						DialogResult dialogResult = MessageBox.Show(Properties.RealspaceViewResources.String_SaveFpfFile, Properties.RealspaceViewResources.String_SaveFpfFileTitle, MessageBoxButtons.YesNoCancel);
						// Yes saves, No drops the changes, and Cancel leaves NeedSave true, which
						// skips the open further down.
						if (dialogResult == DialogResult.Yes)
						{
							// With a known FlyPath the routes are saved there directly; without
							// one, the user is asked where to save.
							if (this.FlyPath.Length > 0)
							{
								this.ResetSelectedRouteStops();
								this.CurrentFlyManager.Routes.ToFile(this.FlyPath);
								this.NeedSave = false;
							}
							else
							{
								//首先需要知道当前路线应该保存到那里去
								SaveFileDialog saveFile = new SaveFileDialog();
								saveFile.Filter = Properties.RealspaceViewResources.String_RouteFileFilter;
								saveFile.Title = Properties.CoreResources.String_Save;
								// Cancelling this save dialog leaves NeedSave true, so the new
								// file is not opened.
								if (saveFile.ShowDialog() == DialogResult.OK)
								{
									this.ResetSelectedRouteStops();
									this.CurrentFlyManager.Routes.ToFile(saveFile.FileName);
									this.NeedSave = false;
								}
							}
						}
						else if (dialogResult == DialogResult.No)
						{
							this.NeedSave = false;
						}
					}

					// The open only goes ahead when no unsaved changes remain, either because they
					// were saved or because the user discarded them.
					if (!this.NeedSave)
					{
						Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionID_SceneRouteOpen);
						//执行打开路线操作，首先需要清空原来的路线
						if (this.CurrentFlyManager.Routes.Count > 0)
						{
							// Old routes are removed before loading so the file replaces them.
							// FlyPath is cleared only when routes existed.
							this.CurrentFlyManager.Routes.Clear();
							this.FlyPath = string.Empty;
						}
						bool bRoute = false;
						try
						{
							// An exception from FromFile is logged, and bRoute stays false, which
							// leads to the failure branch.
							bRoute = this.CurrentFlyManager.Routes.FromFile(openFile.FileName);
						}
						catch (Exception ex)
						{
							Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneRouteOpen);
						}
						if (bRoute)
						{
							Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_SceneRouteOpen);
							this.FlyPath = openFile.FileName;
							this.CurrentFlyManager.Update();
							if (this.CurrentFlyManager.Routes.Count > 0)
							{
								// The first route is selected only when the file had any routes,
								// so an empty file leaves the index unset.
								this.CurrentFlyManager.Routes.CurrentRouteIndex = 0;
							}

							//显示出路线管理器的停靠窗口
							IDockBar routeManagerContainer = Application.ActiveApplication.MainForm.DockBarManager[typeof(_SceneRouteManagerContainer)];
							routeManagerContainer.Visible = true;
							routeManagerContainer.Active();
							// Routes that were just loaded match the file, so they are marked as
							// not needing a save.
							this.NeedSave = false;
						}
						else
						{
							//提示不能打开文件了
							string clsString = string.Format(Properties.RealspaceViewResources.String_OpenFlyFileFailed, openFile.FileName);
							Application.ActiveApplication.Output.Output(clsString);
							Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionID_SceneRouteOpen);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneRouteOpen);
			}
		}
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				if (this.CurrentSceneRoute != null)
				{
					// While a route exists, opening is allowed only when the flight is stopped.
					// Without a route it is always allowed.
					enable = this.CurrentFlyManager.Status == FlyStatus.Stop;
				}
				else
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
