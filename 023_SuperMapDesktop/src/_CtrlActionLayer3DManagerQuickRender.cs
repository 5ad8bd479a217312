/*
 * Toggles quick rendering on the 3D vector file layers selected in the layer tree. Run negates the
 * IsQuickRender value of the tree's SelectedNode and applies the result to every selected node,
 * invalidating each node's bounds before refreshing the scene. Enable is true when any selected
 * layer is visible. Check reports Checked, Indeterminate or Unchecked depending on how many
 * selected layers render quickly. Each method fetches the tree again through LayersTreeWarp and
 * keeps no state.
 */
using SuperMap.Desktop.Properties;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.Realspace;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerQuickRender : CtrlAction
    {
        public _CtrlActionLayer3DManagerQuickRender()
            : base()
        { }

        public _CtrlActionLayer3DManagerQuickRender(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Layer3DsTree _layerTree = LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase layerNodeRight = _layerTree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3DVectorFile _layer = layerNodeRight.GetData() as Layer3DVectorFile;
                // The single SelectedNode sets the new state for the whole selection; e.g. with
                // that layer off and another selected layer on, both end up on.
                bool quickRender = !_layer.IsQuickRender;

                TreeNode[] selectedNodes = _layerTree.SelectedNodes;
                foreach (TreeNode treeNode in selectedNodes)
                {
                    // A selected node whose data is not a Layer3DVectorFile gives a null layer.
                    // The exception ends the loop, leaving layers handled earlier already changed.
                    Layer3DsTreeNodeBase layerNode = (Layer3DsTreeNodeBase)treeNode;
                    Layer3DVectorFile layer = layerNode.GetData() as Layer3DVectorFile;
                    layer.IsQuickRender = quickRender;
                    // Redraws just that node's row so its new state shows in the tree.
                    _layerTree.Invalidate(layerNode.Bounds);
                }
                (Application.ActiveForm as FormScene).SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {

                Layer3DsTree _layerTree = LayersTreeWarp.GetLayer3DsTree();
                if (_layerTree != null)
                {
                    TreeNode[] selectedNodes = _layerTree.SelectedNodes;
                    foreach (TreeNode treeNode in selectedNodes)
                    {
                        Layer3DsTreeNodeBase layerNode = (Layer3DsTreeNodeBase)treeNode;
                        Layer3D layer = layerNode.GetData() as Layer3D;
                        // One visible layer in the selection is enough to enable the action.
                        if (layer.IsVisible)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch
            { }
            return result;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                Layer3DsTree _layerTree = LayersTreeWarp.GetLayer3DsTree();
                if (_layerTree != null)
                {
                    TreeNode[] selectedNodes = _layerTree.SelectedNodes;
                    int count = 0;
                    foreach (TreeNode treeNode in selectedNodes)
                    {
                        Layer3DsTreeNodeBase layerNode = (Layer3DsTreeNodeBase)treeNode;
                        Layer3DVectorFile layer = layerNode.GetData() as Layer3DVectorFile;
                        if (layer.IsQuickRender)
                        {
                            count++;
                        }
                    }

                    // E.g. three selected layers with three on give Checked, one on gives
                    // Indeterminate, none gives Unchecked. An empty selection gives 0 == 0 and so
                    // Checked.
                    if (count == selectedNodes.Length)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (count > 0)
                    {
                        checkState = CheckState.Indeterminate;
                    }
                }
            }
            catch
            { }

            // An exception in the loop happens before checkState is set, so Unchecked is returned.
            return checkState;
        }
    }
}
