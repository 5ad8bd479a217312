// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.EventDissolveType: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum EventDissolveType
    {
        EventConcatenate,
        EventOverlap,
    }
}
