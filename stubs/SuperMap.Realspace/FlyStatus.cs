// Stand-in for the engine's SuperMap.Realspace.FlyStatus: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum FlyStatus
    {
        Stop,
        Play,
        Pause
            ,
        Closed = Stop,
        Stopped = Stop,
        STOP = Stop,
        STOPPED = Stop,
        Ready = Stop,
        Opened = Play,
        FLYING = Play,
        PAUSE = Pause,
        PAUSED = Pause
}
}
