// Stand-in for the engine's SuperMap.Data.Point3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Point3D
    {
        public Point3D(double p0, double p1, int p2) { }
        public double X { get; set; }
        public double Y { get; set; }
        public Point3D(int p0, int p1, int p2) { }
        public static global::SuperMap.Data.Point3D Empty { get; set; }
        public double Z { get; set; }
        public Point3D(object p0, object p1, object p2) { }
    }
}
