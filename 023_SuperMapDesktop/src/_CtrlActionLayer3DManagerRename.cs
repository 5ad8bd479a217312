/*
 * Lets the user rename a 3D layer in place by putting the selected node of the scene layer tree
 * into label-edit mode. Enable allows this only while the tree exists and exactly one node is
 * selected. Run records the function use, turns on label editing and starts the edit, and logs any
 * exception under the rename function ID.
 */
using System;

using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重命名图层管理器中的图层
    /// </summary>
    internal class _CtrlActionLayer3DManagerRename : CtrlAction
    {
        public _CtrlActionLayer3DManagerRename()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RealspaceLayerManagerRename);

                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase selectedTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;

                // A selection that is not a Layer3DsTreeNodeBase becomes null and throws here, and
                // a missing tree throws one line earlier; the catch logs both.
                selectedTreeNode.TreeView.LabelEdit = true;
                selectedTreeNode.BeginEdit();//节点名称编辑模式
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RealspaceLayerManagerRename);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                if ((layer3DsTree != null) && (layer3DsTree.SelectedNodes.Length == 1))
                {
                    enable = true;
                }
            }
            catch
            {
                // do nothing
            }
            return enable;
        }
    }
}
