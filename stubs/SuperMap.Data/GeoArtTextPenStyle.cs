// Stand-in for the engine's SuperMap.Data.GeoArtTextPenStyle: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoArtTextPenStyle
    {
        Null,
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        FullStroke,
        Triangle,
    }
}
