// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeLayer3DMap: plain, only the members that callers use.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeLayer3DMap : Layer3DsTreeNodeLayer3D
    {
        public Layer3DsTreeNodeLayer3DMap(Layer3D data)
            : base(data)
        {
        }
        public Layer3DMap Layer3DMap
        {
            get { return GetData() as Layer3DMap; }
        }
    }
}
