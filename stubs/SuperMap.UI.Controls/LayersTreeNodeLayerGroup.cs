// Stand-in for the engine's SuperMap.UI.LayersTreeNodeLayerGroup: plain, only the members that callers use.
using System;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of a layer group: its children are the nodes of the group's layers.
    /// </summary>
    public class LayersTreeNodeLayerGroup : LayersTreeNodeLayer
    {
        public LayersTreeNodeLayerGroup(LayerGroup layerGroup)
            : base(layerGroup)
        {
        }
    }
}
