// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeFeature3D: a node of the 3D layers tree that shows one Feature3D.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeFeature3D : Layer3DsTreeNodeBase
    {
        public Layer3DsTreeNodeFeature3D(Feature3D feature3D)
            : base(feature3D == null ? string.Empty : (feature3D.Name ?? string.Empty), feature3D, Layer3DsTreeNodeDataType.Feature3D)
        {
        }
            public Feature3D Feature3D
        {
            get { return GetData() as Feature3D; }
        }
}
}
