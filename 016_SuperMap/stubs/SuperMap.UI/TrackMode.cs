// Stand-in for the engine's SuperMap.UI.TrackMode: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum TrackMode
    {
        EditGeoMap,
        Map,
        Track,
        Edit,
        Default,
        TrackingRectangle,
        Element,
        Jump,
    }
}
