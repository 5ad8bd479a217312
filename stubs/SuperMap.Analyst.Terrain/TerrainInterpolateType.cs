// Stands in for the engine's TerrainInterpolateType (SuperMap.Analyst.SpatialAnalyst.TerrainInterpolateType).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum TerrainInterpolateType
    {
        IDW,
        Kriging,
        TIN
    }
}
