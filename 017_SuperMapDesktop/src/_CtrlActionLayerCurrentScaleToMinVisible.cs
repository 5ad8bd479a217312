/*
 * Map command that sets each active layer's minimum visible scale to the map's current scale. When
 * the layer's maximum is smaller, the minimum is clamped to it. The command then refreshes the
 * layer's tree node and redraws the map once.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using UICommonToolkit = SuperMap.Desktop.UI.CommonToolkit;

using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLayerCurrentScaleToMinVisible : CtrlAction
    {
        public _CtrlActionLayerCurrentScaleToMinVisible()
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
                        layer.MinVisibleScale = formMap.MapControl.Map.Scale;
                        // A maximum at or below 0.0000001 counts as unset and is not clamped
                        // against; otherwise the minimum may not exceed it. Example: a current
                        // scale of 0.0002 with a maximum of 0.0001 makes the minimum 0.0001, so
                        // min and max meet.
                        if (layer.MaxVisibleScale > 0.0000001 && layer.MaxVisibleScale < layer.MinVisibleScale)
                        {
                            layer.MinVisibleScale = layer.MaxVisibleScale;
                        }

                        UICommonToolkit.LayersTreeWarp.RefreshTreeNode(layer);

                    }
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            // Returns true whatever form is active.
            bool enable = true;
            IForm form = Application.ActiveForm;
            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
