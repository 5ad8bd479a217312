// Stand-in for the engine's SuperMap.Data.GeoEllipticArc: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoEllipticArc : Geometry
    {
        public GeoEllipticArc(Point2D center, double semimajorAxis, double semiminorAxis, double startAngle, double sweepAngle, double rotation) { Center = center; SemimajorAxis = semimajorAxis; SemiminorAxis = semiminorAxis; StartAngle = startAngle; SweepAngle = sweepAngle; Rotation = rotation; }
        public Point2D Center { get; set; }
        public double Rotation { get; set; }
        public double SemimajorAxis { get; set; }
        public double SemiminorAxis { get; set; }
        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
        public double Length { get { return ArcLength(SemimajorAxis, SemiminorAxis, StartAngle, SweepAngle); } }
        // Length of the ellipse's arc from the start angle over the sweep (degrees), summed over short chords.
        internal static double ArcLength(double a, double b, double startAngle, double sweepAngle)
        {
            const int steps = 720;
            double length = 0;
            double start = startAngle * Math.PI / 180, sweep = sweepAngle * Math.PI / 180;
            double x0 = a * Math.Cos(start), y0 = b * Math.Sin(start);
            for (int i = 1; i <= steps; i++)
            {
                double t = start + sweep * i / steps;
                double x = a * Math.Cos(t), y = b * Math.Sin(t);
                length += Math.Sqrt((x - x0) * (x - x0) + (y - y0) * (y - y0));
                x0 = x;
                y0 = y;
            }
            return length;
        }
        // Turning the curve into a line needs the engine: the stand-in gives none.
        public GeoLine ConvertToLine(int segmentCount) { return null; }
    }
}
