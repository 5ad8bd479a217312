// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.EventType: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum EventType
    {
        PointEvent,
        LineEvent,
    }
}
