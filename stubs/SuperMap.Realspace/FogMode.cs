// Stand-in for the engine's SuperMap.Realspace.FogMode: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum FogMode
    {
        Linear,
        Exponential,
        Exponential2
    }
}
