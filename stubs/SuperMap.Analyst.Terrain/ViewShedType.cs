// Stands in for the engine's ViewShedType (SuperMap.Analyst.SpatialAnalyst.ViewShedType).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ViewShedType
    {
        Intersection,
        Union
    }
}
