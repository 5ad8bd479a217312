// Stand-in for the engine's SuperMap.Data.GeoMap: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoMap : Geometry
    {
        public bool IsBorderVisible { get; set; }
        public bool IsGridVisible { get; set; }
        public double MapAngle { get; set; }
        public GeoMapBorder MapBorder { get; set; } = new GeoMapBorder();
        public GeoMapGrid MapGrid { get; set; } = new GeoMapGrid();
        public string MapName { get; set; }
        public double MapScale { get; set; }
    }
}
