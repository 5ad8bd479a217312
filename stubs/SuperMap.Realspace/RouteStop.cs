// Stand-in for the engine's SuperMap.Realspace.RouteStop: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class RouteStop
    {
        public string Name { get; set; }
        public bool IsExcluded { get; set; }
        public StopMode Mode { get; set; }
        public double Duration { get; set; }
        public double WaitTime { get; set; }
        public double RotationDuration { get; set; }
        public Camera Camera { get; set; }
    }
}
