// Stand-in for the engine's SuperMap.Data.SpatialIndexInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SpatialIndexInfo
    {
        internal IntPtr ugcHandle { get; set; }
        public SpatialIndexInfo() { }
        public SpatialIndexInfo(SpatialIndexType type) { Type = type; }
        public SpatialIndexType Type { get; set; }
        public Point2D GridCenter { get; set; }
        public double GridSize0 { get; set; }
        public double GridSize1 { get; set; }
        public double GridSize2 { get; set; }
        public string TileField { get; set; }
        public double TileWidth { get; set; }
        public double TileHeight { get; set; }
        // A copy of another index setting's values.
        public SpatialIndexInfo(SpatialIndexInfo spatialIndexInfo)
        {
            Type = spatialIndexInfo.Type;
            GridCenter = spatialIndexInfo.GridCenter;
            GridSize0 = spatialIndexInfo.GridSize0;
            GridSize1 = spatialIndexInfo.GridSize1;
            GridSize2 = spatialIndexInfo.GridSize2;
            TileField = spatialIndexInfo.TileField;
            TileWidth = spatialIndexInfo.TileWidth;
            TileHeight = spatialIndexInfo.TileHeight;
        }
    }
}
