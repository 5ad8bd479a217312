// Stand-in for the engine's SuperMap.Data.GeoPie: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPie : Geometry
    {
        public GeoPie(Point2D center, double semimajorAxis, double semiminorAxis, double startAngle, double sweepAngle, double rotation) { Center = center; SemimajorAxis = semimajorAxis; SemiminorAxis = semiminorAxis; StartAngle = startAngle; SweepAngle = sweepAngle; Rotation = rotation; }
        public Point2D Center { get; set; }
        public double SemimajorAxis { get; set; }
        public double SemiminorAxis { get; set; }
        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
        public double Rotation { get; set; }
    }
}
