// Stands in for the engine's buffer end type (SuperMap.Analyst.SpatialAnalyst.BufferEndType).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum BufferEndType
    {
        Round,
        Flat
    }
}
