using System;
using System.Collections.Generic;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal partial class _CtrlActionPerformance3DMenu
	{
		/// <summary>
		/// The scenes of every open scene window, in the window manager's order; a window that
		/// holds no scene gives a null entry, which Diagnosis skips.
		/// </summary>
		private List<Scene> GetSecnes()
		{
			List<Scene> scenes = new List<Scene>();
			IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
			for (int i = 0; i < formManager.Count; i++)
			{
				IFormScene formScene = formManager[i] as IFormScene;
				if (formScene != null)
				{
					scenes.Add(formScene.SceneControl.Scene);
				}
			}
			return scenes;
		}
	}
}
