// Stand-in for the engine's SuperMap.Realspace.Layer3DKML: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class Layer3DKML : Layer3D
    {
        // One collection of features, read through the layer or through the KML layer alike.
        public new Feature3Ds Features { get { return base.Features; } }
    }
}
