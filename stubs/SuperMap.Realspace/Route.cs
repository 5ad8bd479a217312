// Stand-in for the engine's SuperMap.Realspace.Route: plain, only the members that callers use.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Route
    {
        private readonly RouteStops m_stops = new RouteStops();
        public string Name { get; set; }
        public RouteStops Stops { get { return m_stops; } }
        public bool IsFlyingLoop { get; set; }
        public bool IsLinesVisible { get; set; } = true;
        public bool IsStopsVisible { get; set; } = true;
        public bool IsAltitudeFixed { get; set; }
        public bool IsHeadingFixed { get; set; }
        public bool IsTiltFixed { get; set; }
        // One stop at each point of the line, looking at it from above.
        public bool FromGeoLine3D(GeoLine3D line)
        {
            m_stops.Clear();
            if (line == null) { return false; }
            for (int i = 0; i < line.PartCount; i++)
                for (int j = 0; j < line[i].Count; j++)
                    m_stops.Add(new RouteStop { Camera = new Camera(line[i][j].X, line[i][j].Y, line[i][j].Z) });
            return m_stops.Count > 0;
        }
            public double Speed { get; set; }
        public bool IsFlyAlongTheRoute { get; set; }
        public GeoStyle3D DefaultStyle { get; set; }
}
}
