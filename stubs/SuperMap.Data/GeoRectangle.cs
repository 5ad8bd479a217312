// Stand-in for the engine's SuperMap.Data.GeoRectangle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRectangle : Geometry
    {
        public void Dispose() { }
        // A rectangle of the given width and height round its centre, turned by the rotation.
        public GeoRectangle(global::SuperMap.Data.Point2D p0, double p1, double p2, int p3) : this(new Rectangle2D(p0.X - p1 / 2, p0.Y - p2 / 2, p0.X + p1 / 2, p0.Y + p2 / 2), p3) { }
        public GeoRectangle(Rectangle2D bounds, double rotation) { Bounds = bounds; Rotation = rotation; Center = bounds.Center; Width = bounds.Right - bounds.Left; Height = bounds.Top - bounds.Bottom; }
        public double Rotation { get; set; }
        // The outline of the (unrotated) bounds, closed.
        public GeoLine ConvertToLine() { Rectangle2D b = Bounds; return new GeoLine(new Point2Ds(new Point2D[] { new Point2D(b.Left, b.Top), new Point2D(b.Right, b.Top), new Point2D(b.Right, b.Bottom), new Point2D(b.Left, b.Bottom), new Point2D(b.Left, b.Top) })); }
        // The (unrotated) bounds as a region.
        public GeoRegion ConvertToRegion() { Rectangle2D b = Bounds; return new GeoRegion(new Point2Ds(new Point2D[] { new Point2D(b.Left, b.Top), new Point2D(b.Right, b.Top), new Point2D(b.Right, b.Bottom), new Point2D(b.Left, b.Bottom) })); }
        public global::SuperMap.Data.Point2D Center { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        // The four corners, turned by the rotation (degrees) about the centre.
        public double Area { get { return Width * Height; } }
    }
}
