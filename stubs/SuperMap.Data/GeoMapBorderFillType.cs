// Stand-in for the engine's SuperMap.Data.GeoMapBorderFillType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoMapBorderFillType
    {
        None,
        Text,
        Image,
    }
}
