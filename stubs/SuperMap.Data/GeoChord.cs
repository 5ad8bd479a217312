// Stand-in for the engine's SuperMap.Data.GeoChord: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoChord : Geometry
    {
        // The chord's shape is computed by the engine; without it there is no area or perimeter.
        public double Area { get { return 0; } }
        public double Perimeter { get { return 0; } }
        // Turning the curve into a line needs the engine: the stand-in gives none.
        public GeoLine ConvertToLine(int segmentCount) { return null; }
        public GeoRegion ConvertToRegion(int segmentCount) { return null; }
    }
}
