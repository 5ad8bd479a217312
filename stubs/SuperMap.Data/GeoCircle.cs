// Stand-in for the engine's SuperMap.Data.GeoCircle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCircle : Geometry
    {
        public GeoCircle(Point2D center, double radius) { Center = center; Radius = radius; }
        // The circle on the diameter between the two points.
        public GeoCircle(Point2D first, Point2D second) : this(new Point2D((first.X + second.X) / 2, (first.Y + second.Y) / 2), Math.Sqrt(Math.Pow(second.X - first.X, 2) + Math.Pow(second.Y - first.Y, 2)) / 2) { }
        // The circle through the three points (the circumcircle of their triangle).
        public GeoCircle(Point2D p1, Point2D p2, Point2D p3)
        {
            double d = 2 * (p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y));
            // Points on one line make no circle: refused, as the engine refuses them.
            if (d == 0)
            {
                throw new ArgumentException("The three points lie on one line.");
            }
            double s1 = p1.X * p1.X + p1.Y * p1.Y, s2 = p2.X * p2.X + p2.Y * p2.Y, s3 = p3.X * p3.X + p3.Y * p3.Y;
            Center = new Point2D((s1 * (p2.Y - p3.Y) + s2 * (p3.Y - p1.Y) + s3 * (p1.Y - p2.Y)) / d, (s1 * (p3.X - p2.X) + s2 * (p1.X - p3.X) + s3 * (p2.X - p1.X)) / d);
            Radius = Math.Sqrt(Math.Pow(p1.X - Center.X, 2) + Math.Pow(p1.Y - Center.Y, 2));
        }
        public Point2D Center { get; set; }
        public double Radius { get; set; }
        public double Area { get { return Math.PI * Radius * Radius; } }
        public double Perimeter { get { return 2 * Math.PI * Radius; } }
        // The circle as "x y radius" (invariant culture), read back by FromXML.
        public string ToXML() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:R} {1:R} {2:R}", Center.X, Center.Y, Radius); }
        public bool FromXML(string xml)
        {
            string[] parts = (xml ?? string.Empty).Split(' ');
            double x, y, radius;
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
            if (parts.Length != 3 || !double.TryParse(parts[0], System.Globalization.NumberStyles.Float, culture, out x)
                || !double.TryParse(parts[1], System.Globalization.NumberStyles.Float, culture, out y) || !double.TryParse(parts[2], System.Globalization.NumberStyles.Float, culture, out radius))
            {
                return false;
            }
            Center = new Point2D(x, y);
            Radius = radius;
            return true;
        }
        // The circle as a region of segmentCount points on its rim.
        public GeoRegion ConvertToRegion(int segmentCount)
        {
            Point2Ds points = new Point2Ds();
            for (int i = 0; i < segmentCount; i++)
            {
                double angle = 2 * Math.PI * i / segmentCount;
                points.Add(new Point2D(Center.X + Radius * Math.Cos(angle), Center.Y + Radius * Math.Sin(angle)));
            }
            return new GeoRegion(points);
        }
    }
}
