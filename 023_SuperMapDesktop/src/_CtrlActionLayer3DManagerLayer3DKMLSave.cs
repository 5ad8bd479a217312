/*
 * Saves the features of the layer behind the selected 3D layer tree node to a KML file. The file
 * is named by the layer's DataName. GetLayer3D finds that layer by walking up from the selected
 * node until a node's data is a Layer3D. Enable uses the same lookup, so the action is available
 * only when such a node exists on the path to the root. Run reports run, start and success to the
 * user-info manager and logs any exception.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存KML文件
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLSave : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLSave()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerLayer3DKMLSave);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerLayer3DKMLSave);
                Layer3DsTree layer3dTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase node = layer3dTree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3D layer3d= GetLayer3D(node);
                Feature3Ds features = layer3d.Features;
                features.ToKMLFile(layer3d.DataName);
                // Success is reported only when the export did not throw.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerLayer3DKMLSave);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Layer3DManagerLayer3DKMLSave);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layer3dTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                
                if (layer3dTree != null && layer3dTree.SelectedNode != null)
                {
                    Layer3DsTreeNodeBase node = layer3dTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3D layer = GetLayer3D(node);
                    if (layer != null)
                    {
                        enable = true;
                    }
                }
            }
            catch
            { }
            return enable;
        }
        /// <summary>
        /// Returns null when no node up the chain holds a Layer3D, or when any step throws.
        /// </summary>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D layer = null;
            try
            {
                // marker/line/fill 中节点是无数据
                layer = node.GetData() as Layer3D;
                // For example, a marker, line or fill node has no layer data, so the loop moves to
                // its parent layer node and stops there. It also stops at a parent that is not a
                // Layer3DsTreeNodeBase.
                while (layer == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        break;
                    }
                    layer = node.GetData() as Layer3D;                     
                }
            }
            catch
            { }
            return layer;
        }
    }
}
