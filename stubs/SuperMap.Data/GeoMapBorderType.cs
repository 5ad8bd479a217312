// Stand-in for the engine's SuperMap.Data.GeoMapBorderType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoMapBorderType
    {
        NoneBorder,
        SingleLineBorder,
        ComplexBorder,
    }
}
