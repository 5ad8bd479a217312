// Stand-in for the engine's SuperMap.Data.GeoPicture: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPicture : Geometry
    {
        public GeoPicture(global::System.Drawing.Bitmap p0, global::SuperMap.Data.Rectangle2D p1) { }
        internal IntPtr ugcHandle { get; set; }
        public GeoPicture(global::System.Drawing.Bitmap p0, global::SuperMap.Data.Point2D p1, double p2, double p3) { }
        public GeoPicture(string fileName, Rectangle2D bounds, double rotation) { Bounds = bounds; }
    }
}
