// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.TerrainBuilderParameter: plain, the values that its callers set, kept as set.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class TerrainBuilderParameter
    {
        public double CellSize { get; set; }
        public DatasetVector ClipDataset { get; set; }
        public EncodeType EncodeType { get; set; }
        public DatasetVector EraseDataset { get; set; }
        public TerrainInterpolateType InterpolateType { get; set; }
        public string LakeAltitudeFiled { get; set; }
        public DatasetVector LakeDataset { get; set; }
        public string[] LineAltitudeFileds { get; set; }
        public DatasetVector[] LineDatasets { get; set; }
        public PixelFormat PixelFormat { get; set; }
        public string[] PointAltitudeFileds { get; set; }
        public DatasetVector[] PointDatasets { get; set; }
        public double ResampleLen { get; set; }
        public TerrainStatisticType StatisticType { get; set; }
        public double ZFactor { get; set; }
        public bool IsProcessFlatArea { get; set; }
    }
}
