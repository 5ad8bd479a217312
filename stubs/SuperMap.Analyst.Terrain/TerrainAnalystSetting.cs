// Stands in for the engine's terrain analysis settings (SuperMap.Analyst.SpatialAnalyst.TerrainAnalystSetting): the values set are read back.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class TerrainAnalystSetting
    {
        public bool IsShowProgress { get; set; }

        public string GridOutputNamePrefix { get; set; }

        public BoundsType BoundsType { get; set; } = BoundsType.Intersection;

        public Rectangle2D Bounds { get; set; }

        public GeoRegion ValidRegion { get; set; }

        public CellSizeType CellSizeType { get; set; } = CellSizeType.Min;

        public double CellSize { get; set; }
    }
}
