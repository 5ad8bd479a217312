// Stand-in for the engine's SuperMap.Data.Point3D: plain, only the members that callers use.
// Stand-in for the engine's SuperMap.Data.Point3D: a point in 3D, compared by its coordinates.
using System;

namespace SuperMap.Data
{
    public struct Point3D
    {
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public static Point3D Empty { get { return new Point3D(); } }
        public bool IsEmpty { get { return this == Empty; } }
        public static bool operator ==(Point3D a, Point3D b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Point3D a, Point3D b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Point3D && this == (Point3D)obj; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode(); }
    }
}
