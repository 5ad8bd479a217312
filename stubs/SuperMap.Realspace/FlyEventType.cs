// Stand-in for the engine's SuperMap.Realspace.FlyEventType: what changed in a fly manager; plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum FlyEventType
    {
        None,
        CurrentRouteChanged,
        CurrentStopChanged,
        CurrentStopMoved,
        FlyNameChanged,
        FlyRouteChanged,
        FlyRoutesChanged,
        FlyStatusChanged,
        FlyTimeLengthChanged,
        PlayRateChanged,
        RouteDeleted,
        StopDeleted,
        StopStatusChanged
    }
}
