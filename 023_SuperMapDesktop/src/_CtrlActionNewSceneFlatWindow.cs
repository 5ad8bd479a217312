/*
 * Opens a flat scene window for each node selected in the workspace tree by passing the node's
 * text to _PluginRealspaceView.ShowScene with SceneType.Flat. It inherits Enable from
 * _CtrlActionNewSceneWindow, whose own Run opens globe scenes instead.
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
    internal class _CtrlActionNewSceneFlatWindow : _CtrlActionNewSceneWindow
    {
        #region Construction
        public _CtrlActionNewSceneFlatWindow()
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
                foreach (WorkspaceTreeNodeBase parentNode in manager.SelectedNodes)
                {
                    // The node's text is what identifies the scene to ShowScene, so each selected
                    // node gets its own flat window.
                    _PluginRealspaceView.ShowScene(parentNode.Text, SceneType.Flat, 0);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
