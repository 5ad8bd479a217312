// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeLayer3D: a node of the 3D layers tree that shows one Layer3D under its caption.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeLayer3D : Layer3DsTreeNodeBase
    {
        public Layer3DsTreeNodeLayer3D(Layer3D layer3D)
            : base(layer3D == null ? string.Empty : (layer3D.Caption ?? layer3D.Name ?? string.Empty), layer3D, Layer3DsTreeNodeDataType.Layer3D)
        {
        }

        public Layer3D Layer3D
        {
            get { return GetData() as Layer3D; }
        }
    }
}
