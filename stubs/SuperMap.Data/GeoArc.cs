// Stand-in for the engine's SuperMap.Data.GeoArc: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoArc : Geometry
    {
        public GeoArc(global::SuperMap.Data.Point2D p0, double p1, double p2, double p3) { Center = p0; Radius = p1; StartAngle = p2; SweepAngle = p3; }
        public global::SuperMap.Data.Point2D FindPointOnArc(double p0) { return default; }
        public void Dispose() { }
        public global::SuperMap.Data.Point2D FindPointOnArc(int p0) { return default; }
        public global::SuperMap.Data.GeoStyle Style { get; set; }
        public GeoArc(object p0, double p1, double p2, double p3) { }
        // The arc from the first point through the second to the third; its center is the center of the circle through them.
        public GeoArc(Point2D startPoint, Point2D middlePoint, Point2D endPoint) { StartPoint = startPoint; MiddlePoint = middlePoint; EndPoint = endPoint; Center = new GeoCircle(startPoint, middlePoint, endPoint).Center; }
        public Point2D StartPoint { get; set; }
        public Point2D MiddlePoint { get; set; }
        public Point2D EndPoint { get; set; }
        public Point2D Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
        public double Length { get { return Math.Abs(Radius * SweepAngle * Math.PI / 180); } }
        // Turning the curve into a line needs the engine: the stand-in gives none.
        public GeoLine ConvertToLine(int segmentCount) { return null; }
    }
}
