/*
 * Copies the scene selected in the workspace tree under a new name. Run proposes a name from
 * CommonToolkit.SceneWrap based on the selected node's text and lets the user edit it in
 * _FormSaveAsScene. It then reads the source scene's XML and adds it to the workspace Scenes
 * collection under the chosen name, recording run, start and success with UserInfoManage. Enable
 * limits the command to exactly one selected scene node, and Run relies on this when it reads
 * SelectedNodes[0].
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景另存为
    /// </summary>
    internal class _CtrlActionSaveAsScene : CtrlAction
    {
        public _CtrlActionSaveAsScene()
        {
        }

        #region 覆盖基类方法
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionSaveAsScene);
                IFormMain formMain = Application.ActiveApplication.MainForm;
                WorkspaceControl manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                WorkspaceTreeNodeBase parentNode = manager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                Scenes scenes = Application.ActiveApplication.Workspace.Scenes;

                string defaultSceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(parentNode.Text, false);
                _FormSaveAsScene frmSaveAsScene = new _FormSaveAsScene();
                frmSaveAsScene.Scenes = scenes;
                frmSaveAsScene.SceneName = defaultSceneName;
                frmSaveAsScene.StartPosition = FormStartPosition.CenterScreen;
                if (frmSaveAsScene.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CtrlActionSaveAsScene);
                    // The copy is built from the source scene's XML as stored in the workspace;
                    // nothing is added if the dialog is cancelled.
                    string sceneXML = scenes.GetSceneXML(parentNode.Text);
                    scenes.Add(frmSaveAsScene.SceneName, sceneXML);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CtrlActionSaveAsScene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionSaveAsScene);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMain formMain = Application.ActiveApplication.MainForm;
                WorkspaceControl manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Exactly one selection is required; zero or several selected nodes leave the
                // command disabled.
                if (manager.SelectedNodes.Length == 1)
                {
                    WorkspaceTreeNodeBase parentNode = manager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    enable = (parentNode.NodeType == WorkspaceTreeNodeDataType.Scene);
                }
            }
            catch
            {
            }
            return enable;
        }

        #endregion
    }
}
