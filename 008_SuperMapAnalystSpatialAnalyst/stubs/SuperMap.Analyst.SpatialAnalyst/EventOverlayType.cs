// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.EventOverlayType: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum EventOverlayType
    {
        Intersect,
        Union,
    }
}
