/*
 * Opens the sun manager dock bar for the active scene. Run shows and activates the dock bar, binds
 * its container to the active scene form, and passes in whether that scene's sun is visible.
 * Enable allows this only while the active form is a scene whose sun exists and is visible.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.Properties;
	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.Desktop.UI;

	internal class _CtrlActionSceneSunManage : CtrlAction
	{
		public _CtrlActionSceneSunManage(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneSunManager);
				IFormScene scene = Application.ActiveForm as IFormScene;
				IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSunManagerContainer)];
				if (dockbar != null)
				{
					dockbar.Visible = true;
					dockbar.Active();
				}

				_ControlSunManagerContainer container = dockbar.Control as _ControlSunManagerContainer;
				container.FormScene = scene;
				container.ControlSceneSunManager.UpdateControl(scene.SceneControl.Scene.Sun.IsVisible);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneSunManager);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			IFormScene scene = Application.ActiveForm as IFormScene;
			// The conditions are evaluated left to right, so Sun is read only after the active
			// form is known to be a scene. Enable has no try block, unlike Run.
			if (scene != null && scene.SceneControl.Scene.Sun != null && scene.SceneControl.Scene.Sun.IsVisible)
			{
				enable = true;
			}

			return enable;
		}

	}
}
