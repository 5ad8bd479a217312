/*
 * Ribbon action for 3D performance diagnosis that checks only the scene of the active scene
 * window. Enable turns the button on only when the active form is an IFormScene whose Scene is
 * non-null. Run wraps that single scene in a list for the inherited Diagnosis, with the same run,
 * start and success records as the menu action.
 */
using System;

using System.Collections.Generic;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionPerformance3DRibbon : _CtrlActionPerformance3D
	{
		public _CtrlActionPerformance3DRibbon()
			: base()
		{
		}

		public _CtrlActionPerformance3DRibbon(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Performance3DDiagnosis);
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Performance3DDiagnosis);
				IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                List<SuperMap.Realspace.Scene> scenes = new List<SuperMap.Realspace.Scene>() { formScene.SceneControl.Scene };
                this.Diagnosis(scenes);
				Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Performance3DDiagnosis);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Performance3DDiagnosis);
			}
		}

		public override bool Enable()
		{
			bool isScene = false;
			try
			{
				IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
				// Any exception while probing the active form leaves the button disabled instead
				// of propagating.
				if (formScene != null && formScene.SceneControl.Scene != null)
				{
					isScene = true;
				}
			}
			catch
			{
				// ignore
			}
			return isScene;
		}
	}
}
