// Stand-in for the engine's SuperMap.Data.GeoMapGridLineType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoMapGridLineType
    {
        None,
        SolidLine,
        CrossLine,
    }
}
