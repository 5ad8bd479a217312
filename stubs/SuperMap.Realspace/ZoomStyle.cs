// Stand-in for the engine's SuperMap.Realspace.ZoomStyle: how a scene zooms to bounds; plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum ZoomStyle
    {
        None
    }
}
