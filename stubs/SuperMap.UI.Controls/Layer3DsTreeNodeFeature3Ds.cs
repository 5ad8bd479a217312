// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeFeature3Ds: a node of the 3D layers tree that shows one Feature3Ds.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeFeature3Ds : Layer3DsTreeNodeBase
    {
        public Layer3DsTreeNodeFeature3Ds(Feature3Ds feature3Ds)
            : base(feature3Ds == null ? string.Empty : (feature3Ds.Name ?? string.Empty), feature3Ds, Layer3DsTreeNodeDataType.Feature3Ds)
        {
        }
    }
}
