// Stands in for the engine's SlopeType (SuperMap.Analyst.SpatialAnalyst.SlopeType).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum SlopeType
    {
        Degree,
        Radian,
        Percent
    }
}
