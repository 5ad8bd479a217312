// Stand-in for the engine's SuperMap.Data.GeoRectangle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRectangle : Geometry
    {
        public void Dispose() { }
        public GeoRectangle(global::SuperMap.Data.Point2D p0, double p1, double p2, int p3) { Center = p0; Width = p1; Height = p2; Rotation = p3; }
        public global::SuperMap.Data.Point2D Center { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        // The four corners, turned by the rotation (degrees) about the centre.
        public GeoRegion ConvertToRegion()
        {
            double t = Rotation * Math.PI / 180, w = Width / 2, h = Height / 2;
            Point2Ds points = new Point2Ds();
            foreach (double[] corner in new[] { new[] { -w, -h }, new[] { w, -h }, new[] { w, h }, new[] { -w, h } })
            {
                points.Add(new global::SuperMap.Data.Point2D(Center.X + corner[0] * Math.Cos(t) - corner[1] * Math.Sin(t), Center.Y + corner[0] * Math.Sin(t) + corner[1] * Math.Cos(t)));
            }
            return new GeoRegion(points);
        }
    }
}
