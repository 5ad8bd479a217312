// Stand-in for the engine's SuperMap.Realspace.PlayMode: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum PlayMode
    {
        Once,
        Loop,
        Forward
    }
}
