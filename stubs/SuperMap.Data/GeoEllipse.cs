// Stand-in for the engine's SuperMap.Data.GeoEllipse: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoEllipse : Geometry
    {
        public global::SuperMap.Data.Point2D Center { get; set; }
        public double Rotation { get; set; }
        public double SemimajorAxis { get; set; }
        public double SemiminorAxis { get; set; }
        public double Area { get { return Math.PI * SemimajorAxis * SemiminorAxis; } }
        public double Perimeter { get { return GeoEllipticArc.ArcLength(SemimajorAxis, SemiminorAxis, 0, 360); } }
    }
}
