/*
 * Exports the scene selected in the workspace tree as an XML scene template. Run asks for a target
 * file through a save dialog, reads the scene's XML from the workspace by the node's Index, and
 * hands it to _CtrlActionSceneTemplate.SaveRelativeSceneXML. Enable allows this only when exactly
 * one tree node is selected and it is a scene node. A static export counter, shared by all
 * instances, adds a number to the suggested file name after the first export.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建三维模板类。
    /// </summary>
    internal class _CtrlActionSceneTemplateFromSceneNode : CtrlAction
    {
        #region 属性
        /// <summary>
        /// 创建场景模板次数。
        /// </summary>
        private static int OUTPUTCOUNT = 0;
        #endregion

        #region 构造函数
        public _CtrlActionSceneTemplateFromSceneNode()
            : base()
        {}
        #endregion

        #region 重写基类方法
        /// <summary>
        /// 基类抽象方法，子类继承实现如何应用。
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_SceneTemplateOutputNew);
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                WorkspaceTreeNodeBase sceneBase = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = SuperMap.Desktop.Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                saveFileDialog.FileName = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneTemplate + ".xml";
                // The first suggestion has no number. After n saved exports the name carries n, so
                // the second export suggests the template name followed by 1.
                if (OUTPUTCOUNT > 0)
                {
                    saveFileDialog.FileName = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneTemplate + OUTPUTCOUNT.ToString() + ".xml";
                }
                saveFileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneTemplateFilter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Realspace_SceneTemplateOutputNew);
                    // The node's Index is used as the position of the scene in the workspace's
                    // scene collection.
                    string xml = Application.ActiveApplication.Workspace.Scenes.GetSceneXML(sceneBase.Index);
                    _CtrlActionSceneTemplate.SaveRelativeSceneXML(xml, saveFileDialog.FileName);
                    // The counter rises only after a confirmed save, so a cancelled dialog offers
                    // the same name again.
                    OUTPUTCOUNT++;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Realspace_SceneTemplateOutputNew);
                }
            }
            catch (Exception ex)
            {
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_SceneTemplateOutputNew);
            }
        }

        /// <summary>
        /// 基类虚方法，返回按钮是否可用，子类可通过重写此方法实现控制按钮可用不可用。
        /// </summary>
        /// <returns>返回按钮是否可用。</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    // A selected node that is not a WorkspaceTreeNodeBase makes the access throw,
                    // and the catch keeps the command disabled.
                    enable = (workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Scene;
                }
            }
            catch
            {}
            return enable;
        }
        #endregion
    }
}
