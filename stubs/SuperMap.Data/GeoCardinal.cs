// Stand-in for the engine's SuperMap.Data.GeoCardinal: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCardinal : Geometry
    {
        public GeoCardinal(Point2Ds controlPoints) { ControlPoints = new Point2Ds(controlPoints); }
        public Point2Ds ControlPoints { get; private set; }
        // The curve through the control points is drawn by the engine; without it there is no length.
        public double Length { get { return 0; } }
        // Fitting the curve needs the engine: the stand-in gives an empty line.
        public GeoLine ConvertToLine(int p0) { return new GeoLine(); }
        // Turning the curve into a line needs the engine: the stand-in gives none.
    }
}
