/*
 * Menu action for the 3D layer tree. It records the function run, then zeroes MinVisibleAltitude
 * and MaxVisibleAltitude on the selected nodes. If no layer tree is available, nothing changes,
 * and any exception is logged under this action's function ID.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左侧图层管理器中清空图层可视距离
    /// </summary>
    internal class _CtrlActionLayer3DManagerClearVisibleAltitude : CtrlAction
    {
        public _CtrlActionLayer3DManagerClearVisibleAltitude()
        {
        }

        /// <summary>
        /// Resets both visible altitudes to 0 on every selected layer node. A node that is not a
        /// layer is skipped.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerClearVisibleAltitude);
                Layer3DsTree layer3dTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dTree != null)
                {
                    System.Windows.Forms.TreeNode[] nodes = layer3dTree.SelectedNodes;
                    foreach (System.Windows.Forms.TreeNode node in nodes)
                    {
                        // A selected node that is not a Layer3DsTreeNodeBase yields null here, so
                        // the next line throws and the loop ends. Nodes handled earlier keep their
                        // zeroed altitudes.
                        Layer3DsTreeNodeBase LayerNode = node as Layer3DsTreeNodeBase;
                        Layer3D layer = LayerNode.GetData() as Layer3D;
                        if (layer != null)
                        {
                            layer.MinVisibleAltitude = 0;
                            layer.MaxVisibleAltitude = 0;
                        }
                    }
                   
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Layer3DManagerClearVisibleAltitude);
            }
        }
    }
}
