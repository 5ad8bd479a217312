using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Deletes every layout selected in the workspace tree. Layouts are identified by node text.
    /// </summary>
    internal class _CtrlActionLayoutDelete : CtrlAction
    {
        public _CtrlActionLayoutDelete()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Delete);
                WorkspaceControlManager workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                TreeNode[] selectedNodes = workspaceControl.SelectedNodes;
                List<string> layoutNames = new List<string>();
                foreach (TreeNode node in selectedNodes)
                {
                    layoutNames.Add(node.Text);
                }
                // Every selected node's text is passed in, but Enable tests only the first node's
                // type.
                CommonToolkit.LayoutWrap.DeleteMapLayout(layoutNames.ToArray());
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Delete);
            }
        }

        /// <summary>
        /// 可用状态的检查
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.UI.WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.SelectedNodes.Length > 0)
                {
                    // A node that is not a WorkspaceTreeNodeBase casts to null and throws here,
                    // which leaves the command disabled.
                    SuperMap.UI.WorkspaceTreeNodeBase node = workspaceControl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    if (node.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Layout)
                    {
                        enable = true;
                    }
                }

            }
            catch
            {

            }
            return enable;
        }
    }
}
