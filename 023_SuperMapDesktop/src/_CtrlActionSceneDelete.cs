/*
 * Deletes the scenes selected in the workspace tree. Run gathers the names of every selected scene
 * node, skips other node types, and passes all the names to the scene wrapper in one call. Enable
 * turns the command on when the first selected node is a scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSceneDelete : CtrlAction
    {
        public _CtrlActionSceneDelete()
        {
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                List<string> scenesName = new List<string>();
                foreach (TreeNode item in workspaceControl.SelectedNodes)
                {
                    WorkspaceTreeNodeBase treeNode = item as WorkspaceTreeNodeBase;
                    if (treeNode != null && treeNode.NodeType == WorkspaceTreeNodeDataType.Scene)
                    {
                        // The scene node's data is taken as the scene's name.
                        scenesName.Add((treeNode as WorkspaceTreeNodeBase).GetData() as string);
                    }
                }
                // Nothing is deleted when no selected node is a scene.
                if(scenesName.Count > 0)
                    CommonToolkit.SceneWrap.DeleteScenes(scenesName.ToArray());
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length > 0)
                {
                    // Only the first selected node is tested, so a mixed selection can enable the
                    // command; Run still deletes only the scene nodes.
                    WorkspaceTreeNodeBase treeNode = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (treeNode.NodeType == WorkspaceTreeNodeDataType.Scene)
                        enable = true; 
                }
            }
            catch
            { }
            return enable;
        }
    }
}
