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
        // The same foot in 3D.
        public static Point3D ComputePerpendicularPosition(Point3D point, Point3D start, Point3D end)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z, lengthSquared = dx * dx + dy * dy + dz * dz;
            if (lengthSquared == 0) { return start; }
            double t = ((point.X - start.X) * dx + (point.Y - start.Y) * dy + (point.Z - start.Z) * dz) / lengthSquared;
            return new Point3D(start.X + t * dx, start.Y + t * dy, start.Z + t * dz);
        }
        // The line's length in metres: in longitude and latitude along the great circle (radius 6378137), else in the plane.
        public static double ComputeLength(GeoLine3D line, PrjCoordSys coordSys)
        {
            if (coordSys == null || coordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) { return line.Length; }
            double length = 0, r = Math.PI / 180;
            for (int p = 0; p < line.PartCount; p++)
                for (int i = 1; i < line[p].Count; i++)
                {
                    Point3D a = line[p][i - 1], b = line[p][i];
                    double h = Math.Pow(Math.Sin((b.Y - a.Y) * r / 2), 2) + Math.Cos(a.Y * r) * Math.Cos(b.Y * r) * Math.Pow(Math.Sin((b.X - a.X) * r / 2), 2);
                    double d = 2 * 6378137 * Math.Asin(Math.Sqrt(h));
                    length += Math.Sqrt(d * d + (b.Z - a.Z) * (b.Z - a.Z));
                }
            return length;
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
        // Comparing, erasing and splitting geometries needs the engine's geometry: no answer is found.
        public static bool HasCommonPoint(Geometry p0, Geometry p1) { return false; }
        public static bool IsIdentical(Geometry p0, Geometry p1) { return false; }
        public static Geometry Erase(Geometry p0, Geometry p1) { return null; }
        public static GeoLine[] SplitLine(GeoLine p0, GeoPoint p1, double p2) { return null; }
        // The points where the two polylines' segments cross.
        public static Point2D[] IntersectPolyLine(Point2Ds line1, Point2Ds line2) { System.Collections.Generic.List<Point2D> result = new System.Collections.Generic.List<Point2D>(); for (int i = 0; i + 1 < line1.Count; i++) { for (int j = 0; j + 1 < line2.Count; j++) { Point2D a = line1[i], b = line1[i + 1], c = line2[j], d = line2[j + 1]; double den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X); if (den == 0) { continue; } double t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / den; double u = ((c.X - a.X) * (b.Y - a.Y) - (c.Y - a.Y) * (b.X - a.X)) / den; if (t >= 0 && t <= 1 && u >= 0 && u <= 1) { result.Add(new Point2D(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y))); } } } return result.ToArray(); }
        // Splitting, clipping and overlaying geometries need the engine: the stand-in gives no result.
        public static GeoLine[] SplitLine(GeoLine line, Geometry splitter, double tolerance) { return null; }
        public static Geometry Union(Geometry first, Geometry second) { return null; }
        public static Geometry Intersect(Geometry first, Geometry second) { return null; }
        public static Geometry XOR(Geometry first, Geometry second) { return null; }
        public static bool IsWithin(Geometry geometry, Geometry other) { return false; }
        // Whether the line through start1 and end1 runs parallel to the one through start2 and end2.
        public static bool IsParallel(Point2D start1, Point2D end1, Point2D start2, Point2D end2)
        {
            return Math.Abs((end1.X - start1.X) * (end2.Y - start2.Y) - (end1.Y - start1.Y) * (end2.X - start2.X)) <= 1e-10;
        }
        // The crossing point of two segments (of the two whole lines when extended is set); Point2D.Empty when they do not cross.
        public static Point2D IntersectLine(Point2D start1, Point2D end1, Point2D start2, Point2D end2, bool extended)
        {
            double dx1 = end1.X - start1.X, dy1 = end1.Y - start1.Y, dx2 = end2.X - start2.X, dy2 = end2.Y - start2.Y;
            double denominator = dx1 * dy2 - dy1 * dx2;
            if (Math.Abs(denominator) <= 1e-10) { return Point2D.Empty; }
            double t = ((start2.X - start1.X) * dy2 - (start2.Y - start1.Y) * dx2) / denominator;
            double u = ((start2.X - start1.X) * dy1 - (start2.Y - start1.Y) * dx1) / denominator;
            if (!extended && (t < -1e-10 || t > 1 + 1e-10 || u < -1e-10 || u > 1 + 1e-10)) { return Point2D.Empty; }
            return new Point2D(start1.X + t * dx1, start1.Y + t * dy1);
        }
        public static bool SplitRegion(GeoRegion source, Geometry splitter, GeoRegion first, GeoRegion second) { return false; }
        public static Geometry Resample(Geometry geometry, ResampleType type, double tolerance) { return null; }
        public static Point2Ds Smooth(Point2Ds points, int smoothness) { return null; }
        public static GeoArc ComputeFillet(Point2D start1, Point2D end1, Point2D start2, Point2D end2, double radius) { return null; }
        public static bool CanContain(Geometry container, Geometry geometry) { return false; }
        public static bool HasTouch(Geometry first, Geometry second) { return false; }
        // The union of two geometries needs the engine's geometry: none here.
        // The shortest distance from the point to the segment from start to end.
        public static double DistanceToLineSegment(Point2D point, Point2D start, Point2D end)
        {
            return DistanceToLineSegment(new Point3D(point.X, point.Y, 0), new Point3D(start.X, start.Y, 0), new Point3D(end.X, end.Y, 0));
        }
        public static double DistanceToLineSegment(Point3D point, Point3D start, Point3D end)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z, lengthSquared = dx * dx + dy * dy + dz * dz;
            double t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - start.X) * dx + (point.Y - start.Y) * dy + (point.Z - start.Z) * dz) / lengthSquared));
            double fx = start.X + t * dx - point.X, fy = start.Y + t * dy - point.Y, fz = start.Z + t * dz - point.Z;
            return Math.Sqrt(fx * fx + fy * fy + fz * fz);
        }
        // Whether the 3D point lies on the segment from start to end.
        public static bool IsPointOnLineSegment(Point3D point, Point3D start, Point3D end) { return DistanceToLineSegment(point, start, end) <= 1e-10; }
    }
}
