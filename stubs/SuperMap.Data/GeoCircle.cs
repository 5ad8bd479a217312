// Stand-in for the engine's SuperMap.Data.GeoCircle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCircle : Geometry
    {
        public global::SuperMap.Data.Point2D Center { get; set; }
        public double Radius { get; set; }
        public double Area { get { return Math.PI * Radius * Radius; } }
        public double Perimeter { get { return 2 * Math.PI * Radius; } }
    }
}
