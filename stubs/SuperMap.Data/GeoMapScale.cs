// Stand-in for the engine's SuperMap.Data.GeoMapScale: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoMapScale : Geometry
    {
        public int BindingGeoMapID { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Point2D LeftBottom { get; set; }
        public int LeftDivisionCount { get; set; }
        public GeoMapScaleType ScaleType { get; set; }
        public Unit ScaleUnit { get; set; }
        public int SegmentCount { get; set; }
        public double SegmentLength { get; set; }
        public TextStyle TextStyle { get; set; } = new TextStyle();
    }
}
