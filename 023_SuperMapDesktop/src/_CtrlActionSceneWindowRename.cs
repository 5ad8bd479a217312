/*
 * Renames the scene shown in the active scene window through a dialog, and changes the name in the
 * workspace's scene collection.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景窗口重命名
    /// </summary>
    class _CtrlActionSceneWindowRename : CtrlAction
    {
        public _CtrlActionSceneWindowRename()
        {
            
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_DataFlow_SceneWindow_Rename);
                Data.Scenes scenes = Application.ActiveApplication.Workspace.Scenes;
                FormScene scene = Application.ActiveForm as FormScene;
                _FormRenameScene frm = new _FormRenameScene();
                frm.Scenes = scenes;
                // The dialog starts with the window's text, which is used as the current scene
                // name.
                frm.SceneName = scene.Text;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The workspace entry is looked up by the old window text and renamed only
                    // when the dialog returns OK.
                    scenes.Rename(scene.Text, frm.SceneName);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_DataFlow_SceneWindow_Rename);
            }
        }
        
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormScene scene = Application.ActiveForm as FormScene;
                // Enabled only when the active form is a scene form whose text names a workspace
                // scene. Any other form causes an exception that is swallowed, leaving the action
                // disabled.
                enable = Application.ActiveApplication.Workspace.Scenes.IndexOf(scene.Text) >= 0;
                
            }
            catch
            {
            }
            return enable;
        }
    }
}
