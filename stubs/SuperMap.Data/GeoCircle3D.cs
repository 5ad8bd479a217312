// Stand-in for the engine's SuperMap.Data.GeoCircle3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCircle3D : Geometry3D
    {
        public GeoCircle3D() { }
        // A circle about a centre, both kept as given (part 043's dynamic viewshed).
        public GeoCircle3D(Point3D center, double radius) { Center = center; Radius = radius; }
        public Point3D Center { get; set; }
        public double Radius { get; set; }
    }
}
