/*
 * Opens 3D scene windows. Run() asks _PluginRealspaceView for a new unnamed scene. The two Run
 * overloads open a scene window either by scene name and type or by server URL and scene name.
 * Each overload first looks for an open window with the same title and brings it to the front
 * instead of making a second one. Otherwise it builds a FormScene, shows it at 800 by 600, and
 * sets its camera from _XMLTag.g_Camera when the scene is not a saved scene of the workspace.
 * Enable always returns true.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.UI;
	/// <summary>
	/// 新建三维场景
	/// </summary>
	internal class _CtrlActionNewScene : CtrlAction
	{
		public _CtrlActionNewScene()
		{
		}
		public _CtrlActionNewScene(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		/// <summary>
		/// 创建新三维场景
		/// </summary>
		public override void Run()
		{
			try
			{
				// An empty name and scene type 1 are passed through unchanged to the plugin.
				_PluginRealspaceView.ShowScene(string.Empty, 1);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在打开场景文档或者新建场景时调用
		/// </summary>
		/// <param name="strSceneName">场景窗口的名称</param>
		/// <param name="sceneType">场景的类型</param>
		public IFormScene Run(string strSceneName, SceneType sceneType, bool bsetXMLTag_Camera)
		{
			// The result stays null when an existing window is activated or when an exception is
			// caught. Callers get a form only for a newly created window.
			IFormScene form3D = null;
			Form mainForm = Application.ActiveApplication.MainForm as Form;
			// The wait cursor is set before the try block and reset after the catch block, so it
			// is restored even when opening the window fails.
			mainForm.Cursor = Cursors.WaitCursor;
			try
			{
				Form bWindowopened = _Toolkit.GetFormByTitle(strSceneName, NewWindowType.Win32);
				if (bWindowopened == null)
				{
					Workspace ws = Application.ActiveApplication.Workspace;

					FormScene scene3D = new SuperMap.Desktop.FormScene(strSceneName, sceneType);
					// The camera tag flag is set before Show, so the form has it during its first
					// display.
					scene3D.m_setXMLTag_Camera = bsetXMLTag_Camera;
					scene3D.Show();
					// The size and window state are applied after Show, so any size that Show
					// restores is overridden with 800 by 600.
					scene3D.Size = new Size(800, 600);
					scene3D.WindowState = FormWindowState.Normal;
					form3D = scene3D;

                    //通过XML视口保存位置控制打开的场景的视口位置

				    if (strSceneName == String.Empty || ws.Scenes.IndexOf(strSceneName) < 0)
				    {
                        // An empty name or a name not in ws.Scenes means a new or unsaved scene,
                        // so the stored XML camera is used. Scenes saved in the workspace keep
                        // their own camera.
                        scene3D.SceneControl.Scene.Camera = _XMLTag.g_Camera;
				    }
				}
				else
				{
					bWindowopened.Activate();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			mainForm.Cursor = Cursors.Default;

			return form3D;
		}

        //根据IServerURL和SceneName来定位场景
        public IFormScene Run(string strIServerURL, string strSceneName)
        {
            IFormScene form3D = null;
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                Form bWindowopened = _Toolkit.GetFormByTitle(strSceneName, NewWindowType.Win32);
                if (bWindowopened == null)
                {
                    Workspace ws = Application.ActiveApplication.Workspace;

                    // The scene is built from the service URL and the name; no scene type or
                    // camera flag is set in this overload.
                    FormScene scene3D = new SuperMap.Desktop.FormScene(strIServerURL, strSceneName);

                    scene3D.Show();
                    scene3D.Size = new Size(800, 600);
                    scene3D.WindowState = FormWindowState.Normal;
                    form3D = scene3D;

                    //通过XML视口保存位置控制打开的场景的视口位置
                    if (strSceneName == String.Empty || ws.Scenes.IndexOf(strSceneName) < 0)
                    {
                        scene3D.SceneControl.Scene.Camera = _XMLTag.g_Camera;
                    }
                }
                else
                {
                    // A window found by title is only activated, so form3D remains null here.
                    bWindowopened.Activate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            mainForm.Cursor = Cursors.Default;
            
            return form3D;
        }
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// The try block can not fail, so the action is always enabled.
				enable = true;
			}
			catch
			{
			}
			return enable;
		}
	}
}
