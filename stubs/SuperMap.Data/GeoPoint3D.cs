// Stand-in for the engine's SuperMap.Data.GeoPoint3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPoint3D : Geometry3D
    {
        public GeoPoint3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public GeoPoint3D(Point3D point) : this(point.X, point.Y, point.Z) { }
        public GeoPoint3D(object p0) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
