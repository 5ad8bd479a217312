// Stand-in for the engine's SuperMap.Realspace.Route: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Route
    {
        private readonly RouteStops m_stops = new RouteStops();
        public string Name { get; set; }
        public RouteStops Stops { get { return m_stops; } }
    }
}
