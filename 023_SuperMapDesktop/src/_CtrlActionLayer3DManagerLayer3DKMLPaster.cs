/*
 * Pastes the features and feature folders held in _Toolkit.CopyLayer3DsTreeNodes into the node
 * selected in the 3D layer tree. Enable requires exactly one selected node, a non-empty copy list
 * and an editable layer, found by walking up from the selected node with GetLayer3D. Run moves a
 * selected feature child to its parent and pastes only into a features folder or a KML layer node.
 * It then refreshes the scene and records the function's run, start and success with the user-info
 * manager.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Windows.Forms;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;

namespace SuperMap.Desktop
{
    /// <summary>
    /// kml 粘贴
    /// </summary>
    internal partial class _CtrlActionLayer3DManagerLayer3DKMLPaster : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLPaster()
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerLayer3DKMLPaster);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerLayer3DKMLPaster);
                Layer3DsTree tree = LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3DsTreeNodeBase destinationNode = selectedNode;
                List<Layer3DsTreeNodeBase> nodes = new System.Collections.Generic.List<Layer3DsTreeNodeBase>();

                // The copied nodes are put into a list of this method's own before the target is
                // resolved.
                nodes.AddRange(_Toolkit.CopyLayer3DsTreeNodes);
                
                //如果目标节点是子节点，则粘贴到其父节点当中。
                if (destinationNode.Type == Layer3DsTreeNodeDataType.FeaturesChildNode && destinationNode.Parent != null)
                {
                    destinationNode = destinationNode.Parent as Layer3DsTreeNodeBase;
                }

                // Image dataset and terrain layer nodes are rejected first, then the target must
                // be a features folder or a layer node whose Layer3D is a Layer3DKML. For any
                // other target nothing is pasted, but the scene is still refreshed and success is
                // recorded.
                if (destinationNode.Type != Layer3DsTreeNodeDataType.DatasetImageLayer3D && destinationNode.Type != Layer3DsTreeNodeDataType.TerrainLayer3D)
                {
                    if (destinationNode.Type == Layer3DsTreeNodeDataType.FeaturesParentNode || (destinationNode.Type == Layer3DsTreeNodeDataType.Layer3D && (destinationNode as Layer3DsTreeNodeLayer3D).Layer3D is Layer3DKML))
                    {
                        FillLayer3DKML(nodes, destinationNode);
                    }
                }
                IFormScene form = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;

                form.SceneControl.Scene.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerLayer3DKMLPaster);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerLayer3DKMLPaster);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                Layer3DsTree tree = LayersTreeWarp.GetLayer3DsTree();

                if (tree != null && tree.SelectedNodes.Length == 1 && _Toolkit.CopyLayer3DsTreeNodes.Length > 0)
                {
                    Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;

                    Layer3D layer = GetLayer3D(selectedNode);
                    if (layer != null && layer.IsEditable)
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

        /// <summary>
        /// Adds the copied features and feature folders at the end of the target folder, or of the
        /// KML layer's features.
        /// </summary>
        private void FillLayer3DKML(List<Layer3DsTreeNodeBase> nodes, Layer3DsTreeNodeBase destinationNode)
        {
            // The target collection is the folder itself for a features-parent node, otherwise the
            // Features of the node's layer.
            Feature3Ds features = destinationNode.Type == Layer3DsTreeNodeDataType.FeaturesParentNode ? destinationNode.GetData() as Feature3Ds : (destinationNode.GetData() as Layer3D).Features;
            foreach (Layer3DsTreeNodeBase node in nodes)
            {
                if (node.Type == Layer3DsTreeNodeDataType.Feature3D)
                {
                    // A new Feature3D is built from each copied feature and added to the target.
                    features.Add(new Feature3D(node.GetData() as Feature3D));
                }
                else if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    Feature3Ds group = node.GetData() as Feature3Ds;
                    Feature3Ds groupCopy = new Feature3Ds();
                    // A folder is duplicated by writing it to KML and reading that into a new
                    // collection; its name is set separately afterwards.
                    groupCopy.FromKML(group.ToKML());
                    groupCopy.Name = group.Name;
                    features.Insert(features.Count, groupCopy);
                }
            }
        }

        /// <summary>
        /// Returns the layer of the node, or of its nearest ancestor whose data is a Layer3D, so
        /// feature nodes resolve to the layer that holds them. Returns null when no such node
        /// exists or an exception occurs.
        /// </summary>
        private  Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D layer3d = null;

            try
            {
                layer3d = node.GetData() as Layer3D;

                while (layer3d == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;

                    if (node == null)
                    {
                        break;
                    }

                    layer3d = node.GetData() as Layer3D;
                }
            }
            catch
            {
            }

            return layer3d;
        }

    }
}
