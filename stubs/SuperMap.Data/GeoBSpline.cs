// Stand-in for the engine's SuperMap.Data.GeoBSpline: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoBSpline : Geometry
    {
        public GeoBSpline(Point2Ds controlPoints) { ControlPoints = new Point2Ds(controlPoints); }
        public Point2Ds ControlPoints { get; private set; }
        // The curve through the control points is drawn by the engine; without it there is no length.
        public double Length { get { return 0; } }
        // Turning the curve into a line needs the engine: the stand-in gives none.
        public GeoLine ConvertToLine(int segmentCount) { return null; }
    }
}
