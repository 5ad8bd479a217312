// Stand-in for the engine's SuperMap.Realspace.StopArrivedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class StopArrivedEventArgs : EventArgs
    {
            public StopArrivedEventArgs(RouteStop routeStop) { RouteStop = routeStop; }
        public RouteStop RouteStop { get; private set; }
}
}
