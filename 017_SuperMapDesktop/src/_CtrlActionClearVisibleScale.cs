/*
 * Map command that removes the visible scale range from every active layer of the active map
 * window. It sets both the maximum and minimum visible scale of each layer to zero, updates that
 * layer's node in the layers tree, and then redraws the map once.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using UICommonToolkit = SuperMap.Desktop.UI.CommonToolkit;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionClearVisibleScale : CtrlAction
    {
        public _CtrlActionClearVisibleScale()
        {
        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.ActiveLayers.Length > 0)
                {
                    Layer[] layers = formMap.ActiveLayers;
                    Layer layer = null;
                    for (int i = 0; i < layers.Length; i++)
                    {
                        layer = layers[i];
                        layer.MaxVisibleScale = 0;
                        layer.MinVisibleScale = 0;
                        // Refreshing the tree node keeps the layers tree display in step with the
                        // changed scale values.
                        UICommonToolkit.LayersTreeWarp.RefreshTreeNode(layer);

                    }
                    // The map is redrawn once after all layers change, rather than once per layer.
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The command is offered regardless of which form is active.
        /// </summary>
        public override bool Enable()
        {
            return true;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
