/*
 * A 3D layer manager tree action that starts an in-place rename of the selected node. Enable
 * allows the action only when exactly one node is selected and GetLayer3D finds a Layer3D on that
 * node or one of its ancestors. Run records the function run, switches the tree to label editing
 * and begins editing the node. Any failure in Run is written to output with the function ID.
 */
using System;
using SuperMap.UI;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维图层中，右键图层管理下，右键图层 ，重命名操作
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLRename : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLRename()
        { 
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerKMLRename);
                // If no node is selected, the cast below yields null and the next dereference
                // throws. The exception is caught below and reported.
                Layer3DsTree layer3Ds = LayersTreeWarp.GetLayer3DsTree();

                //获取第一个选中项作为当前选中项
                Layer3DsTreeNodeBase layer3DNode = layer3Ds.SelectedNode as Layer3DsTreeNodeBase;
                
                //启动文本编辑功能
                layer3DNode.TreeView.LabelEdit = true;

                //开始编辑
                layer3DNode.BeginEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerKMLRename);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;

            try
            {
                Layer3DsTree layer3DTree = LayersTreeWarp.GetLayer3DsTree();
                // With zero or several selected nodes, the action stays disabled. An exception
                // such as a null tree is swallowed and also leaves it disabled.
                if (layer3DTree.SelectedNodes.Length == 1)
                {
                    Layer3DsTreeNodeBase selectNode = layer3DTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3D layer3D = GetLayer3D(selectNode);
                    if (layer3D != null)
                    {
                        enabled = true;
                    }
                }
            }
            catch
            { 
            }
            return enabled;
        }


        /// <summary>
        /// 从一个节点一直向上查找，直到找到时Layer3D的时候，返回
        /// </summary>
        /// <param name="node">查找的节点</param>
        /// <returns></returns>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D layer3D = null;
            try
            {
                // Walks up the parents until some node's data is a Layer3D. For example, a child
                // node whose data is not a layer returns its parent's Layer3D.
                layer3D = node.GetData() as Layer3D;
                while (layer3D == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        // The root is reached with no Layer3D found, so null is returned. A null
                        // starting node throws, is swallowed, and also returns null.
                        break;
                    }
                    layer3D = node.GetData() as Layer3D;
                }
            }
            catch
            { 
            }
            return layer3D;
        }
    }
}
