// Stand-in for the engine's SuperMap.Data.Topology.TopologyRule: plain, only the members that callers use.
namespace SuperMap.Data.Topology
{
    /// <summary>
    /// The topology rules that a check validates a dataset against.
    /// </summary>
    public enum TopologyRule
    {
        AreaBoundaryCoveredByAreaBoundary,
        AreaBoundaryCoveredByLine,
        AreaContainPoint,
        AreaCoveredByArea,
        AreaCoveredByAreaClass,
        AreaNoGaps,
        AreaNoOverlap,
        AreaNoOverlapOnBoundary,
        AreaNoOverlapWith,
        AreaNoSelfIntersect,
        LineBeCoveredByLineClass,
        LineCoveredByAreaBoundary,
        LineEndpointCoveredByPoint,
        LineExistIntersectVertex,
        LineNoDangles,
        LineNoIntersectOrInteriorTouch,
        LineNoIntersection,
        LineNoIntersectionWith,
        LineNoIntersectionWithRegionBoundary,
        LineNoOverlap,
        LineNoOverlapWith,
        LineNoPseudonodes,
        LineNoSelfIntersect,
        LineNoSelfOverlap,
        LineNoSharpAngle,
        NoMultipart,
        NoRedundantVertex,
        PointBeCoveredByLineEndpoint,
        PointContainedByArea,
        PointCoveredByAreaBoundary,
        PointCoveredByLine,
        PointNoIdentical,
        PointNotContainedByArea,
        VertexDistanceGreaterThanTolerance,
        VertexMatchWithEachOther
    }
}
