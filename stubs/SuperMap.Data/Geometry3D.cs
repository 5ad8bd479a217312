// Stand-in for the engine's SuperMap.Data.Geometry3D: the base of the 3D geometries, plain.
using System;

// Stand-in for the engine's SuperMap.Data.Geometry3D: a geometry in 3D with its 3D style and inner point; plain, only the members that callers use.
namespace SuperMap.Data
{
    public class Geometry3D : Geometry
    {
        public GeoStyle3D Style3D { get; set; }
        public Point3D InnerPoint3D { get; set; }
        public Point3D Position { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;
        public double ScaleZ { get; set; } = 1;
        // Moves the position and the inner point.
        public virtual void Offset(double dx, double dy, double dz)
        {
            Position = new Point3D(Position.X + dx, Position.Y + dy, Position.Z + dz);
            InnerPoint3D = new Point3D(InnerPoint3D.X + dx, InnerPoint3D.Y + dy, InnerPoint3D.Z + dz);
        }
    }
}
