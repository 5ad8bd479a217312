// Stand-in for the engine's SuperMap.Data.SymbolType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum SymbolType
    {
        Fill,
        Fill3D,
        Line,
        Line3D,
        Marker,
        Marker3D,
        Point
    }
}
