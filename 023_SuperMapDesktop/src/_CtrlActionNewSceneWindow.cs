/*
 * Opens a globe scene window for each node selected in the workspace tree by passing the node's
 * text to _PluginRealspaceView.ShowScene with SceneType.Globe. Enable lets the command run only
 * when the first selected node is a scene node. _CtrlActionNewSceneFlatWindow reuses this Enable
 * check for flat windows.
 */
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// "视图->新建场景窗口"菜单项
    /// </summary>
    internal class _CtrlActionNewSceneWindow : CtrlAction
    {
        #region Construction
        public _CtrlActionNewSceneWindow()
        {

        }
        #endregion

        #region 覆盖基类方法
        public override void Run()
        {
            try
            {
                WorkspaceControl manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                IFormMain formMain = Application.ActiveApplication.MainForm;
                // Every selected node is passed on, but Enable has checked only the first one, so
                // the others are not checked at all.
                foreach (WorkspaceTreeNodeBase parentNode in manager.SelectedNodes)
                {
                    _PluginRealspaceView.ShowScene(parentNode.Text, SceneType.Globe, 0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl manager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                IFormMain formMain = Application.ActiveApplication.MainForm;
                int selectCount = 0;

                if (selectCount == 0 && manager.SelectedNodes.Length >= 1)
                {
                    // Only the first selected node's type decides. A node that is not a
                    // WorkspaceTreeNodeBase makes the cast null, throws, and leaves the command
                    // disabled.
                    enable = ((manager.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType==WorkspaceTreeNodeDataType.Scene);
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
