// Stand-in for the engine's SuperMap.Realspace.Layer3DKML: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public class Layer3DKML : Layer3D
    {
        public Feature3Ds Features { get; } = new Feature3Ds();
    }
}
