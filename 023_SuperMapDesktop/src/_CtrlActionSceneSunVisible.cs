/*
 * Shows and switches the visibility of the sun in the active scene through a ribbon button.
 * UpdateControl sets the button image from the sun's state, and it runs when the ribbon tab
 * changes or the form is activated. Run flips the visibility and updates the image. It then passes
 * the scene and the new state to the sun manager dock panel, if that panel exists. Enable requires
 * a sun, and Check shows Checked while the sun is visible.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;

	using SuperMap.UI;
	/// <summary>
	/// 三维太阳--可见性
	/// </summary>
	internal class _CtrlActionSceneSunVisible : CtrlAction
	{
		public _CtrlActionSceneSunVisible(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			this.UpdateControl();
		}

		public override void Activated(object sender, EventArgs e)
		{
			this.UpdateControl();
		}

		private void UpdateControl()
		{
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					IButton button = this.Caller as IButton;
					if (formScene != null)
					{
						// A missing sun shows the "not visible" image.
						if (formScene.SceneControl.Scene.Sun != null && formScene.SceneControl.Scene.Sun.IsVisible)
						{
							button.Image = Properties.RealspaceViewResources.Png_Sun_Visible;
						}
						else
						{
							button.Image = Properties.RealspaceViewResources.Png_Sun_NoVisible;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneLightOpen);
			}
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_SceneSunVisible);
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					IButton button = this.Caller as IButton;
					// Run reads Sun without a null check; Enable keeps the button disabled when
					// there is no sun.
					if (formScene.SceneControl.Scene.Sun.IsVisible)
					{
						formScene.SceneControl.Scene.Sun.IsVisible = false;
						button.Image = Properties.RealspaceViewResources.Png_Sun_NoVisible;
					}
					else
					{
						formScene.SceneControl.Scene.Sun.IsVisible = true;
						button.Image = Properties.RealspaceViewResources.Png_Sun_Visible;
					}
				}

				// 更新太阳参数控制面板
				IDockBar dock = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSunManagerContainer)];
				if (dock != null && dock.Control != null)
				{
					_ControlSunManagerContainer control = dock.Control as _ControlSunManagerContainer;
					// The dock panel's scene is set even when formScene is null, but the panel's
					// state update only happens for a real scene.
					control.FormScene = formScene;
					if (formScene != null)
					{
						control.ControlSceneSunManager.UpdateControl(formScene.SceneControl.Scene.Sun.IsVisible);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_SceneSunVisible);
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
					if (formScene.SceneControl.Scene.Sun != null)
					{
						enable = true;
					}
				}
			}
			catch
			{
			}
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				// When there is no scene or no sun, the exception is swallowed and Unchecked is
				// returned.
				if (formScene.SceneControl.Scene.Sun.IsVisible)
				{
					checkState = CheckState.Checked;
				}
			}
			catch
			{
			}
			return checkState;
		}
	}
}
