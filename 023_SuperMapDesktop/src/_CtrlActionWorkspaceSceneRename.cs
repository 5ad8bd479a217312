/*
 * Renames a scene from the workspace tree. Run puts the single selected node into label-edit mode.
 * The static Rename takes the edited text, removes its spaces and asks the workspace's scene
 * collection to rename the scene. scenes_Renamed updates every open scene window showing the old
 * name, both scene name and caption. Scenes_Renamed turns label editing off again. Enable requires
 * exactly one selected node of type Scene.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    internal class _CtrlActionWorkspaceSceneRename : CtrlAction
    {
        public _CtrlActionWorkspaceSceneRename()
        { 
        }

        /// <summary>
        /// 当三维场景重命名的时候更新打开窗体的显示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scenes_Renamed(object sender, SceneRenamedEventArgs e)
        {
            try
            {
                IFormScene scene = null;
                IFormManager frmMgr = Application.ActiveApplication.MainForm.FormManager;
                if (frmMgr != null)
                {
                    int formCount = frmMgr.Count;
                    // Every open form is checked, so two windows showing the same scene are both
                    // renamed. Forms that are not scene windows are skipped.
                    for (int i = 0; i < formCount; i++)
                    {
                        scene = frmMgr[i] as IFormScene;
                        if (scene != null)
                        {
                            // Names are compared with ==, which is exact and case-sensitive.
                            if (scene.SceneControl.Scene.Name == e.OldName)
                            {
                                scene.SceneControl.Scene.Name = e.NewName;
                                (scene as Form).Text = e.NewName;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceSceneRename);
                WorkspaceControl workspaceMgr = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();

                // With no selection, the index throws, and only the stack trace is written to
                // output.
                WorkspaceTreeNodeBase sceneNode = workspaceMgr.SelectedNodes[0] as WorkspaceTreeNodeBase;
                //启动文本编辑功能
                workspaceMgr.WorkspaceTree.LabelEdit = true;

                //开始编辑
                sceneNode.BeginEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Scenes_Renamed(object sender, SuperMap.Data.SceneRenamedEventArgs e)
        {
            
            WorkspaceControl workspaceMgr = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
            // Turning LabelEdit off stops click-to-edit on tree labels until Run enables it again.
            workspaceMgr.WorkspaceTree.LabelEdit = false;
        }

        internal static bool Rename(string newName, WorkspaceTreeNodeBase sceneNode)
        {
            bool isRenamed = false;
            // The old name is the node's data read as a string, taken before the try block.
            string oldName = sceneNode.GetData() as string;
            try
            {
                // Removes every space, not just those at the ends; " My Scene " becomes "MyScene".
                newName = newName.Replace(" ", "");
                // An empty result, or one equal to the old name, skips the rename, writes a
                // question-type message and returns false.
                if (newName != string.Empty && newName != oldName)
                {
                    // Returns whatever Scenes.Rename reports. An exception is swallowed and leaves
                    // the result false.
                    isRenamed = Application.ActiveApplication.Workspace.Scenes.Rename(oldName, newName);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.RealspaceViewResources.String_RenameScenseFailed, InfoType.Question);
                }
            }
            catch
            { 
            }
            return isRenamed;
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceMgr = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceMgr.SelectedNodes.Length == 1)
                {
                    // Enabled only for a single selected node whose NodeType is Scene.
                    enable = (workspaceMgr.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Scene;
                }
            }
            catch
            { 
            }
            return enable;
        }
    }
}
