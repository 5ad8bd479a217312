/*
 * Command that ungroups layer groups among the active map's selected layers. Enable looks only at
 * the first active layer, while Run ungroups every selected LayerGroup and skips other layers.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _CtrlActionUnLayerGroup : CtrlAction
    {
        public _CtrlActionUnLayerGroup()
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                Layer[] layers = formMap.ActiveLayers;

                foreach (Layer layer in layers)
                {
                    if (layer != null && layer is LayerGroup)
                    {
                        (layer as LayerGroup).UnGroup();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an active form that is not a FormMap, is logged as Fatal
                // with FunctionID.zhuXiaoCaoZuo rather than rethrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, FunctionID.zhuXiaoCaoZuo);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap activeForm = Application.ActiveForm as FormMap;
                if (activeForm != null && activeForm.ActiveLayers != null && activeForm.ActiveLayers.Length > 0)
                {
                    // A selection whose first layer is an ordinary layer disables the command even
                    // if later layers are groups.
                    if (activeForm.ActiveLayers[0] is LayerGroup)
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
    }
}
