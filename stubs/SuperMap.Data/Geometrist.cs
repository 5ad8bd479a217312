// Stand-in for the engine's SuperMap.Data.Geometrist: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometrist
    {
        public static double ComputeGeodesicDistance(global::SuperMap.Data.Point2Ds p0, double p1, double p2) { return default; }
        public static global::SuperMap.Data.GeoLine ComputeParallel(global::SuperMap.Data.GeoLine p0, double p1) { return default; }
        public static global::SuperMap.Data.GeoLine Clip(global::SuperMap.Data.GeoLine p0, global::SuperMap.Data.GeoRegion p1) { return default; }
        // The foot of the perpendicular from the point to the line through start and end.
        public static Point2D ComputePerpendicularPosition(Point2D point, Point2D start, Point2D end)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, lengthSquared = dx * dx + dy * dy;
            if (lengthSquared == 0) { return start; }
            double t = ((point.X - start.X) * dx + (point.Y - start.Y) * dy) / lengthSquared;
            return new Point2D(start.X + t * dx, start.Y + t * dy);
        }
        // The perpendicular from the point to the line through start and end.
        public static GeoLine ComputePerpendicular(Point2D point, Point2D start, Point2D end) { return new GeoLine(new Point2Ds(new Point2D[] { point, ComputePerpendicularPosition(point, start, end) })); }
        // Whether the point lies on the segment from start to end (with its ends unless extended is set, on the whole line).
        public static bool IsPointOnLine(Point2D point, Point2D start, Point2D end, bool extended)
        {
            double cross = (end.X - start.X) * (point.Y - start.Y) - (end.Y - start.Y) * (point.X - start.X);
            if (Math.Abs(cross) > 1e-10) { return false; }
            return extended || (Math.Min(start.X, end.X) - 1e-10 <= point.X && point.X <= Math.Max(start.X, end.X) + 1e-10 && Math.Min(start.Y, end.Y) - 1e-10 <= point.Y && point.Y <= Math.Max(start.Y, end.Y) + 1e-10);
        }
        // Without the engine's geometry, overlap is judged by the two bounds meeting.
        public static bool HasOverlap(Geometry first, Geometry second) { return first != null && second != null && first.Bounds.HasIntersection(second.Bounds); }
        // The union of two geometries needs the engine's geometry: none here.
        public static Geometry Union(Geometry first, Geometry second) { return null; }
    }
}
