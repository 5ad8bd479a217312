// Stand-in for the engine's SuperMap.Data.GeoChord: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoChord : Geometry
    {
        // The chord's shape is computed by the engine; without it there is no area or perimeter.
        public double Area { get { return 0; } }
        public double Perimeter { get { return 0; } }
    }
}
