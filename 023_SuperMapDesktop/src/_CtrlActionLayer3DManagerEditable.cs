/*
 * Toggles whether one 3D layer in the active scene can be edited, from the layer tree's context
 * menu. Enable must run first. It caches a layer in m_layer3D only when the sibling visibility
 * item reports every selected node visible and exactly one layer is active, and Run then works on
 * that cached layer alone. Run flips the layer's editable flag and keeps the scene control's
 * active editable layer in step with it. Check reports whether all, some or none of the selected
 * layers are editable.
 */
using System;
using SuperMap.Realspace;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLayer3DManagerEditable : CtrlAction
    {
        /// <summary>
        /// Written only by Enable and read by Run through CurrentLayer3D. Enable resets it to null
        /// only after the visibility check passes, so Run acts on whatever layer Enable last found.
        /// </summary>
        private SuperMap.Realspace.Layer3D m_layer3D;

        private SuperMap.Realspace.Layer3D CurrentLayer3D
        {
            get
            {
                return m_layer3D;
            }
        }

        public _CtrlActionLayer3DManagerEditable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneLayerManagerEditable);
                if (CurrentLayer3D != null)
                {
                    CurrentLayer3D.IsEditable = !CurrentLayer3D.IsEditable;
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // Turning editing on makes this layer the scene's single active editable
                    // layer.
                    if (CurrentLayer3D.IsEditable)
                    {
                        formScene.SceneControl.ActiveEditableLayer = CurrentLayer3D;
                    }
                    else
                    {
                        // Turning editing off clears the active editable layer, then gives it to
                        // the first other active layer that is still editable, or leaves it null
                        // if there is none.
                        formScene.SceneControl.ActiveEditableLayer = null;
                        SuperMap.Realspace.Layer3D[] layers3D = formScene.ActiveLayer3Ds;
                        foreach (SuperMap.Realspace.Layer3D item in layers3D)
                        {
                            if (item.IsEditable)
                            {
                                formScene.SceneControl.ActiveEditableLayer = item;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneLayerManagerEditable);
            }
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
                    TreeNode[] selectedTreeNodes = layer3DTree.SelectedNodes;
                    int checkedTree = 0;
                    foreach (TreeNode item in selectedTreeNodes)
                    {
                        SuperMap.UI.Layer3DsTreeNodeBase treeNode = item as SuperMap.UI.Layer3DsTreeNodeBase;
                        // If a node's data is not a Layer3D, the cast yields null, reading
                        // IsEditable throws, and the empty catch leaves the whole result
                        // Unchecked.
                        if (((treeNode as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D).IsEditable)
                        {
                            checkedTree++;
                        }
                    }
                    // With 3 selected layers, 3 editable gives Checked, 1 editable gives
                    // Indeterminate and 0 leaves Unchecked. An empty selection compares 0 with 0
                    // and gives Checked.
                    if (checkedTree == selectedTreeNodes.Length)
                    {
                        checkState = CheckState.Checked;
                    }
                    else if (checkedTree > 0)
                    {
                        checkState = CheckState.Indeterminate;
                    }
                }
            }
            catch
            { }
            return checkState;
        }

        public override bool Enable()
        {
            bool bIsUsable = false;
            try
            {
                // Assumes the caller is a context menu item. The visibility item in the same menu
                // is asked for its check state, and only Checked (every selected node visible)
                // lets the rest of this method run.
                IBaseItem itemVisible = GetVisibleMenuItem((this.Caller as _ContextMenuItem).Menu);
                CheckState checkState = itemVisible.CtrlAction.Check();
                if (checkState == CheckState.Checked)
                {
                    m_layer3D = null;
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // A layer is cached only when exactly one layer is active. With zero or
                    // several active layers, m_layer3D stays null and the result stays false.
                    if (formScene.ActiveLayer3Ds.Length == 1)
                    {
                        m_layer3D = formScene.ActiveLayer3Ds[0];
                    }
                    // Visible dataset layers qualify only when their dataset is CAD, Region or
                    // RegionZ.
                    if (m_layer3D != null && m_layer3D.IsVisible && m_layer3D.Type == Layer3DType.Dataset)
                    {
                        SuperMap.Data.DatasetType datasetType = ((m_layer3D as Layer3DDataset).Dataset).Type;
                        if (datasetType == SuperMap.Data.DatasetType.CAD || datasetType == SuperMap.Data.DatasetType.Region ||
                               datasetType == SuperMap.Data.DatasetType.RegionZ)
                        {
                            bIsUsable = true;
                        }
                    }
                    if (m_layer3D != null)
                    {
                        // Terrain and feature layers qualify by type alone, without the visibility
                        // test that dataset layers must pass.
                        if (m_layer3D.Type == Layer3DType.TERRAIN || m_layer3D.Type == Layer3DType.FEATURE)
                        {
                            bIsUsable = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bIsUsable;
        }

        /// <summary>
        /// Returns the first menu item whose action is the visibility action, or null if there is
        /// none. A null result makes the Check call in Enable throw; the exception is logged and
        /// the item stays disabled.
        /// </summary>
        internal IBaseItem GetVisibleMenuItem(IContextMenu menu)
        {
            IBaseItem item = null;
            try
            {
                foreach (IContextMenuItem menuItem in menu.Items)
                {
                    if (menuItem.CtrlAction is _CtrlActionLayer3DManagerVisible)
                    {
                        item = menuItem;
                        break;
                    }

                }
            }
            catch
            { }
            return item;
        }
    }
}
