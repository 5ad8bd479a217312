// Stand-in for the engine's SuperMap.UI.LayersTreeNodeLayer: plain, only the members that callers use.
using System;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one layer in a layers tree.
    /// </summary>
    public class LayersTreeNodeLayer : LayersTreeNodeBase
    {
        public LayersTreeNodeLayer(Layer layer)
            : base(layer.Caption ?? layer.Name, layer, LayersTreeNodeDataType.Layer)
        {
        }

        public Layer Layer
        {
            get { return GetData() as Layer; }
        }
    }
}
