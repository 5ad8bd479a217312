// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeOSGB: plain, only the members that callers use.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeOSGB : Layer3DsTreeNodeLayer3D
    {
        public Layer3DsTreeNodeOSGB(Layer3D data)
            : base(data)
        {
        }
    }
}
