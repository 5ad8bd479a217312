/*
 * Opens the OSGB slicing dock panel for the active 3D scene, and enables the command only when
 * that scene holds at least one OSGB model layer. Run shows and activates the panel, then gives it
 * the scene form to initialize from. Any error is written to the application output.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using System;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionOSGB:CtrlAction
	{
		public _CtrlActionOSGB(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
                // The panel is found by its control type in the main form's dock bar manager.
                var dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlOSGBManager)];
                if (dockBar != null)
                {
                    dockBar.Visible = true;
                    dockBar.Active();
                }

                var _controlOSGBManager = dockBar.Control as _ControlOSGBManager ;
                _controlOSGBManager.FormScene = formScene;
                _controlOSGBManager.InitializeByFormScene(Application.ActiveForm);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Error, OSGBBaseData.OSGBSliceFunction);
			}
		}


		public override bool Enable()
		{
			bool isLayerObliqueExist = false;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					// The loop stops at the first OSGBModel layer. A non-scene active form, or any
					// exception while reading the layers, leaves the result false.
					foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
					{
						if (layer.Type == Layer3DType.OSGBModel)
						{
							isLayerObliqueExist = true;
							break;
						}
					}
				}
			}
			catch
			{
				isLayerObliqueExist = false;
			}
			return isLayerObliqueExist;
		}
	}
}
