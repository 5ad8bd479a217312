// Stands in for the engine's ComputeType (SuperMap.Analyst.SpatialAnalyst.ComputeType).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ComputeType
    {
        Cell,
        Zone,
        All
    }
}
