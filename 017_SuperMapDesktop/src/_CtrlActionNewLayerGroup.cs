/*
 * Creates a new layer group in the layers tree and opens its name for editing. Run takes a caption
 * from the map's layers for the unnamed-group text. It places the group inside the selected node's
 * layer when that layer is a group, and otherwise alongside that layer in its parent group. It
 * then starts label editing on the first selected tree node. Enable requires a map form with at
 * most one active layer group.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNewLayerGroup : CtrlAction
    {
        public _CtrlActionNewLayerGroup()
        {

        }
        public override void Run()
        {
            try
            {
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                string strAvailableCaption = layersTree.Map.Layers.GetAvailableCaption(ControlsResources.String_LayerGroup_UnNamed);
                LayersTreeNodeBase selectedNodeBase = layersTree.SelectedNode as LayersTreeNodeBase;
                Layer selectedLayer = null;
                if (selectedNodeBase != null)
                {
                    // Nodes whose data is not a Layer leave selectedLayer null, which sends the
                    // group to the top level.
                    selectedLayer = selectedNodeBase.GetData() as Layer;
                }
                LayerGroup layerGroup = new LayerGroup(strAvailableCaption);
                if (selectedLayer is LayerGroup)
                {
                    (selectedLayer as LayerGroup).Add(layerGroup);
                }
                else
                {
                    // With no layer node selected, the group is added with no parent group, as for
                    // a top-level layer.
                    CommonToolkit.MapWrap.AddLayer(layersTree.Map, selectedLayer != null ? selectedLayer.ParentGroup : null, layerGroup);
                }
                LayersTreeNodeBase nodebase = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                layersTree.LabelEdit = true;
                nodebase.BeginEdit();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NewLayerGroup);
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
                    enable = true;
                    // Counts group layers among the active layers, and the loop stops as soon as a
                    // second one is found. For example, active layers [group, layer, group]
                    // disable the action at index 2, while having no active layers leaves it
                    // enabled.
                    int ContainLayerCount = 0;
                    for (int i = 0; i < formMap.ActiveLayers.Length; i++)
                    {
                        if (formMap.ActiveLayers[i] is SuperMap.Mapping.LayerGroup)
                        {
                            ContainLayerCount ++;
                        }
                        if (ContainLayerCount > 1)
                        {
                            enable = false;
                            break;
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
