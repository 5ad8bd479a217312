/*
 * Saves the layout selected in the workspace tree as a layout template file. Enable requires
 * exactly one selected node, of type Layout. Run asks for a target file, opens a separate
 * MapLayout on the active workspace by the node's text, calls SaveAsTemplate, and disposes it.
 * Usage is recorded three times: FunctionRun on entry, FunctionStart after the dialog is
 * confirmed, and FunctionSuccess after the save.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存模板：另存为地图排版
    /// </summary>
    internal class _CtrlActionLayoutSaveAsTemplate : CtrlAction
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayoutSaveAsTemplate()
            : base()
        {
        }


        #region 重写方法
        public override void Run()
        {
            try
            {
                
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewSaveTemplet);

                SuperMap.UI.WorkspaceControl workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Takes the first selected node; Enable only allows the command when exactly one
                // node is selected.
                SuperMap.UI.WorkspaceTreeNodeBase treeNode =workspace.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase ;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = SuperMap.Desktop.Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                dialog.Filter = SuperMap.Desktop.Properties.LayoutViewResources.String_TemplateUltDlgFilter;
               
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutViewSaveTemplet);

                    // Any file already at the chosen path is removed before the template is
                    // written.
                    if (File.Exists(dialog.FileName))
                    {
                        File.Delete(dialog.FileName);
                    }
                    //保存模板
                    SuperMap.Layout.MapLayout layout = new SuperMap.Layout.MapLayout(Application.ActiveApplication.Workspace);
                    // The layout is looked up by the tree node's text, in a new MapLayout instance
                    // that is separate from any open layout window.
                    layout.Open(treeNode.Text);
                    layout.SaveAsTemplate(dialog.FileName);
                    // If Open or SaveAsTemplate throws, control jumps to the catch, so Dispose and
                    // FunctionSuccess are both skipped.
                    layout.Dispose();

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutViewSaveTemplet);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewSaveTemplet);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.UI.WorkspaceControl workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspace.SelectedNodes.Length == 1)
                {
                    // If the selected node is not a WorkspaceTreeNodeBase, the cast yields null,
                    // the exception is swallowed, and the result stays false.
                    enable = ((workspace.SelectedNodes[0]) as SuperMap.UI.WorkspaceTreeNodeBase).NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Layout;
                }
            }
            catch { }
            return enable;
        }
        #endregion
    }
}
