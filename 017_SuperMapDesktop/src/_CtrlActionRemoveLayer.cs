/*
 * Command that removes the active layers from the current map window. Enable turns on when the
 * active form is a FormMap and at least one selected layers-tree node is neither a hotlink layer
 * nor a label node. Run then passes ActiveLayers to RemoveLayers. Errors are logged in Run and
 * swallowed in Enable.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRemoveLayer : CtrlAction
    {
        public _CtrlActionRemoveLayer()
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // Removes ActiveLayers rather than the tree nodes inspected by Enable, and the
                // node types are not checked again here.
                formMap.RemoveLayers(formMap.ActiveLayers);
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapViewDeleteLayer);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (tree != null)
                    {
                        // One qualifying node is enough: the loop does not stop early, and enable
                        // is never set back to false.
                        foreach (TreeNode item in tree.SelectedNodes)
                        {
                            LayersTreeNodeBase itemSelected = item as LayersTreeNodeBase;
                            if (itemSelected != null &&
                                (itemSelected.Type != LayersTreeNodeDataType.HotlinkLayer && itemSelected.Type != LayersTreeNodeDataType.Label))
                            {
                                enable = true;
                            }
                        }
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
