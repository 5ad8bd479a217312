/*
 * Copies a layout selected in the workspace tree into a new layout, under a name the user
 * confirms. Enable allows this only when exactly one tree node is selected and that node is a
 * layout. Run proposes an unused name based on the node text, shows the save-as dialog, and on OK
 * adds a new layout built from the XML of the selected one.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayoutSaveAs : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayoutSaveAs()
            : base()
        {
       
        }


        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutSaveAs);

                IFormMain mainFrame = Application.ActiveApplication.MainForm as IFormMain;

                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Uses the first selected node; Enable ensures there is exactly one and that it is
                // a layout.
                WorkspaceTreeNodeBase Node = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;

                Layouts layouts = Application.ActiveApplication.Workspace.Layouts;
                // The node text is the layout name; the helper is asked for a name not already in
                // use, and the dialog shows that name as its default.
                string layoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(Node.Text, false);

                _FormSaveAsLayout frmSaveAs = new _FormSaveAsLayout();
                frmSaveAs.Layouts = layouts;
                frmSaveAs.LayoutName = layoutName;
                frmSaveAs.StartPosition = FormStartPosition.CenterScreen;

                if (frmSaveAs.ShowDialog() == DialogResult.OK)
                {
                    // FunctionStart and FunctionSuccess surround only the copy, so cancelling the
                    // dialog records just the initial FunctionRun.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSaveAs);

                    // The XML is read under the source name and added under the new name; the
                    // source layout is only read.
                    string xml = layouts.GetLayoutXML(Node.Text);
                   layouts.Add(frmSaveAs.LayoutName, xml);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSaveAs);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSaveAs);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns>true表示可用,false表示不可用</returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {


                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    // The explicit cast throws if the node is not a WorkspaceTreeNodeBase; the
                    // exception is caught and the action stays disabled.
                    isEnable = ((SuperMap.UI.WorkspaceTreeNodeBase)workspaceControl.SelectedNodes[0]).NodeType ==
                               WorkspaceTreeNodeDataType.Layout;
                }
            }
            catch
            {
            }

            return isEnable;
        }
    }
}
