// Stand-in for the engine's SuperMap.Data.GeoMapGrid: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public class GeoMapGrid : Geometry
    {
        public GeoStyle BorderLineStyle { get; set; }
        public GeoStyle GridLineStyle { get; set; }
        public TextStyle GridLineTextStyle { get; set; }
        public GeoMapGridLineType GridLineType { get; set; }
        public GeoMapGridType GridType { get; set; }
        public double HorizontalGridDistance { get; set; }
        public double VerticalGridDistance { get; set; }
        public HorizontalTextPositionType HorizontalTextPosition { get; set; }
        public VerticalTextPositionType VerticalTextPosition { get; set; }
        public bool IsMajorDivisionTicksVisible { get; set; }
        public bool IsMinorDivisionTicksVisible { get; set; }
        public GeoStyle MajorDivisionTicksStyle { get; set; }
        public GeoStyle MinorDivisionTicksStyle { get; set; }
        public int MinorDivisionTicksCount { get; set; }
    }
}
