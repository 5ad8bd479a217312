// Stand-in for the engine's SuperMap.Data.DynamicSegmentRole: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum DynamicSegmentRole
    {
        RouteData,
        EventTable,
        SpatialData,
    }
}
