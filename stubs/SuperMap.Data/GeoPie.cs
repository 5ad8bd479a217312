// Stand-in for the engine's SuperMap.Data.GeoPie: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPie : Geometry
    {
        public GeoPie(Point2D center, double semimajorAxis, double semiminorAxis, double startAngle, double sweepAngle, double rotation) { Center = center; SemimajorAxis = semimajorAxis; SemiminorAxis = semiminorAxis; StartAngle = startAngle; SweepAngle = sweepAngle; Rotation = rotation; }
        public Point2D Center { get; set; }
        public double Rotation { get; set; }
        public double SemimajorAxis { get; set; }
        public double SemiminorAxis { get; set; }
        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
        // The sector of the ellipse between the start angle and the end of the sweep (degrees).
        public double Area { get { return Math.Abs(Sector(SweepAngle + StartAngle) - Sector(StartAngle)); } }
        public double Perimeter { get { return GeoEllipticArc.ArcLength(SemimajorAxis, SemiminorAxis, StartAngle, SweepAngle) + RadiusAt(StartAngle) + RadiusAt(StartAngle + SweepAngle); } }
        private double RadiusAt(double angle)
        {
            double t = angle * Math.PI / 180;
            return Math.Sqrt(Math.Pow(SemimajorAxis * Math.Cos(t), 2) + Math.Pow(SemiminorAxis * Math.Sin(t), 2));
        }
        // Area swept from angle 0 to the given parametric angle: a*b*t/2.
        private double Sector(double angle)
        {
            return SemimajorAxis * SemiminorAxis * (angle * Math.PI / 180) / 2;
        }
        // Turning the shape into a region needs the engine: the stand-in gives none.
        public GeoRegion ConvertToRegion(int segmentCount) { return null; }
    }
}
