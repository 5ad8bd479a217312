// Stand-in for the engine's SuperMap.Realspace.Route: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Route
    {
        private readonly System.Collections.Generic.List<RouteStop> m_stops = new System.Collections.Generic.List<RouteStop>();
        public string Name { get; set; }
        public System.Collections.Generic.List<RouteStop> Stops { get { return m_stops; } }
    }
}
