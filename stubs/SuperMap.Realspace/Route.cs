// Stand-in for the engine's SuperMap.Realspace.Route: plain, only the members that callers use.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Route
    {
        public string Name { get; set; }
        public bool IsFlyingLoop { get; set; }
        public List<RouteStop> Stops { get; } = new List<RouteStop>();
        // One stop at each point of the line, looking at it from above.
        public bool FromGeoLine3D(GeoLine3D line)
        {
            Stops.Clear();
            if (line == null) { return false; }
            for (int i = 0; i < line.PartCount; i++)
                for (int j = 0; j < line[i].Count; j++)
                    Stops.Add(new RouteStop { Camera = new Camera(line[i][j].X, line[i][j].Y, line[i][j].Z) });
            return Stops.Count > 0;
        }
    }
}
