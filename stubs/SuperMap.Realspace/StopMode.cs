// Stand-in for the engine's SuperMap.Realspace.StopMode: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum StopMode
    {
        POSTION,
        ROTATION,
        WAIT,
        Pause,
        AroundView
    }
}
