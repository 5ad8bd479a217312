// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.RasterJoinType: plain, only the members that callers use.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum RasterJoinType
    {
        NearestNeighbor,
        RJMFirst,
        RJMLast,
        RJMMax,
        RJMMin,
        FirstItem = RJMFirst,
        LastItem = RJMLast,
        Max = RJMMax,
        Min = RJMMin,
        RJMMean,
        Mean = RJMMean
    }
}
