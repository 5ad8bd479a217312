// Stand-in for the engine's SuperMap.Data.GeoArtTextFillType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoArtTextFillType
    {
        PatternFill,
        ImageFill,
        Radiate,
    }
}
