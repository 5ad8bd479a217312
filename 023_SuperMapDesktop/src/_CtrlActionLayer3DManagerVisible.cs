/*
 * Shows or hides whatever is selected in the 3D layer tree and reports the selection's visibility
 * as a tri-state. Run reads the visibility of the primary selected node through GetObjectVisitble,
 * inverts it, and writes that single value to every selected node. It dispatches on node type to
 * features, feature collections, layers, screen layers, theme items and terrain layers. Hiding
 * also clears selection state so hidden objects do not stay selected. Check uses the same helper
 * over all selected nodes, and the editable action's Enable needs this Check to return Checked.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLayer3DManagerVisible : CtrlAction
    {
        public _CtrlActionLayer3DManagerVisible(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneLayerManagerVisible);
                SuperMap.UI.Layer3DsTree layer3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                SuperMap.UI.Layer3DsTreeNodeBase selectedTreeNode = layer3DTree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
                // One target value comes from the primary node and is applied to every selected
                // node, so a mixed selection ends up uniform. If the primary node is visible, all
                // selected nodes are hidden.
                bool visitble = !GetObjectVisitble(selectedTreeNode);
                TreeNode[] selectedTreeNodes = layer3DTree.SelectedNodes;
                foreach (TreeNode item in selectedTreeNodes)
                {
                    SuperMap.UI.Layer3DsTreeNodeBase treeNode = item as SuperMap.UI.Layer3DsTreeNodeBase;
                    // Node types other than the seven handled below are skipped without change.
                    if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature)
                    {
                        SuperMap.Realspace.Feature3D feature3D = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Feature3D;
                        feature3D.IsVisible = visitble;
                        // Feature nodes are refreshed in the tree after their flag changes; the
                        // other node types are not refreshed here.
                        layer3DTree.RefreshNode(treeNode);
                        if (!visitble)
                        {
                            // When hiding, the feature's ID is removed from the selection of the
                            // layer that owns its node, and UpdateData is then called on that
                            // selection, so the hidden feature does not stay selected.
                            SuperMap.Realspace.Layer3D layer3d=((Application.ActiveForm as FormScene).GetLayer3D(treeNode) as SuperMap.Realspace.Layer3D);
                            layer3d.Selection.Remove(feature3D.ID);
                            layer3d.Selection.UpdateData();
                        }
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        SuperMap.Realspace.Feature3Ds feature3Ds = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Feature3Ds;
                        feature3Ds.IsVisible = visitble;
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Layer3D)
                    {
                        FormScene formScene=(Application.ActiveForm as FormScene);
                        if (formScene != null)
                        {
                            // The scene control gets focus before a whole layer's visibility
                            // changes. The focus step is skipped when the active form is not a
                            // FormScene.
                            formScene.SceneControl.Focus();
                        }
                        SuperMap.Realspace.Layer3D layer3D = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D;
                        layer3D.IsVisible = visitble;
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.ScreenLayer3D)
                    {
                        SuperMap.Realspace.ScreenLayer3D screenlayer3D = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.ScreenLayer3D;
                        screenlayer3D.IsVisible = visitble;

                        int count=screenlayer3D.Count;
                        // Hiding a screen layer that has items deselects each selected item by
                        // index. Showing it leaves selections as they are.
                        if (!visitble && count > 0)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                if (screenlayer3D.IsSelected(i))
                                {
                                    screenlayer3D.SetSelected(i,false) ;
                                }
                            }
                        }
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Theme3DRangeItem)
                    {
                        SuperMap.Realspace.Theme3DRangeItem theme3d = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Theme3DRangeItem;
                        theme3d.IsVisible = visitble;
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Theme3DUniqueItem)
                    {
                        SuperMap.Realspace.Theme3DUniqueItem theme3d = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Theme3DUniqueItem;
                        theme3d.IsVisible = visitble;
                    }
                    else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.TerrainLayer)
                    {
                        SuperMap.Realspace.TerrainLayer terrainLayer = (treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.TerrainLayer;
                        terrainLayer.IsVisible = visitble;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneLayerManagerVisible);
            }
        }

        /// <summary>
        /// Returns the visibility of a node's data object. The placeholder Default node types
        /// report false, so a Default primary node makes Run show all selected nodes. Node types
        /// not handled here, and any exception, report true.
        /// </summary>
        private bool GetObjectVisitble(SuperMap.UI.Layer3DsTreeNodeBase treeNode)
        {
            bool visitble = true;
            try
            {
                // The four Default node types have no visibility flag of their own here and count
                // as hidden.
                if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.DefaultFeature3DClass || treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.DefaultScreenLayer3D ||
                    treeNode.Type==SuperMap.UI.Layer3DsTreeNodeDataType.DefaultTheme3DUniqueItem|| treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.DefaultTheme3DRangeItem)
                {
                    visitble = false;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.ScreenLayer3D)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.ScreenLayer3D).IsVisible;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Layer3D)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D).IsVisible;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.TerrainLayer)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.TerrainLayer).IsVisible;
                    
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Feature3Ds).IsVisible;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Feature3D).IsVisible;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Theme3DRangeItem)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Theme3DRangeItem).IsVisible;
                }
                else if (treeNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Theme3DUniqueItem)
                {
                    visitble = ((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Theme3DUniqueItem).IsVisible;
                }
            }
            catch
            { }
            return visitble;
        }

     

        /// <summary>
        /// 控件的选择状态。
        /// </summary>
        /// <returns>选择状态。</returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                SuperMap.UI.Layer3DsTree layer3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DTree != null)
                {
                    // A selected node that is not a Layer3DsTreeNodeBase becomes null here, and
                    // GetObjectVisitble then counts it as visible through its catch.
                    TreeNode[] selectedTreeNodes = layer3DTree.SelectedNodes;
                    int checkeTree = 0;
                    foreach (TreeNode item in selectedTreeNodes)
                    {
                        SuperMap.UI.Layer3DsTreeNodeBase treeNode=item as SuperMap.UI.Layer3DsTreeNodeBase;
                        if (GetObjectVisitble(treeNode))
                        {
                            checkeTree++;
                        }
                    }
                    // With 4 selected nodes, 4 visible gives Checked, 2 visible gives
                    // Indeterminate and 0 leaves Unchecked. An empty selection compares 0 with 0
                    // and is Checked.
                    if (checkeTree == selectedTreeNodes.Length)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (checkeTree > 0)
                    {
                        checkState = CheckState.Indeterminate;
                    }
                }
            }
            catch
            { }
            return checkState;
        }
    }
}
