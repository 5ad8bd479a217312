/*
 * Shared logic for shadow-type toolbar actions. A subclass supplies one ShadowType, and Run writes
 * it to the Layer3D behind each selected tree node. Check ticks the button only when every
 * selected node's layer already has that type. Errors are written to the application output under
 * one function ID, whichever subclass is running.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 当前图层投射阴影
    /// </summary>
    class _CtrlActionLayer3DShadowTypeBase : CtrlAction
    {
        public _CtrlActionLayer3DShadowTypeBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 设置三维图层阴影启用状态
        /// </summary>
        public virtual ShadowType ShadowType
        {
            get;
            private set;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionLayer3DShadowTypeAll);
                SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                SuperMap.UI.Layer3DsTreeNodeBase selectedNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                // This reads the shadow state of the focused node only; nothing in the method uses
                // the result afterward.
                bool hasShadow = selectedNode != null && selectedNode.GetData() is SuperMap.Realspace.Layer3D && (selectedNode.GetData() as SuperMap.Realspace.Layer3D).IsShadowEnabled;
                TreeNode[] itmes = layer3DsTree.SelectedNodes;
                foreach (TreeNode treeNode in itmes)
                {
                    // This is a direct cast, so a selected node of any other type throws, and the
                    // catch then stops the loop, leaving later nodes unchanged.
                    SuperMap.UI.Layer3DsTreeNodeBase layer3DItem = (SuperMap.UI.Layer3DsTreeNodeBase)treeNode;
                    Layer3D layer3d = layer3DItem.GetData() as Layer3D;
                    if (layer3d != null)
                    {
                        layer3d.ShadowType = this.ShadowType;
                        // Only the node's own rectangle is repainted, so the tree redraws that row
                        // rather than the whole control.
                        layer3DsTree.Invalidate(layer3DItem.Bounds);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionLayer3DShadowTypeAll);
            }

        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                TreeNode[] layers = layer3DsTree.SelectedNodes;
                // An empty or null selection leaves the state Unchecked.
                if (layers != null && layers.Length > 0)
                {
                    bool isAllShadow = true;
                    Layer3D layer3D = null;
                    SuperMap.Realspace.ShadowType type = this.ShadowType;
                    for (int i = 0; i < layers.Length; i++)
                    {
                        layer3D = (layers[i] as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as SuperMap.Realspace.Layer3D;
                        // One node without a Layer3D, or one layer with a different type, is
                        // enough to leave the button unchecked; for example, with three selected
                        // layers set to All, All and None, the state is Unchecked.
                        if (layer3D == null || layer3D.ShadowType != type)
                        {
                            isAllShadow = false;
                            break;
                        }
                    }
                    state = isAllShadow ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionLayer3DShadowTypeAll);
            }
            return state;
        }
    }
}
