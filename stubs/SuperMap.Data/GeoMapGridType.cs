// Stand-in for the engine's SuperMap.Data.GeoMapGridType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoMapGridType
    {
        None,
        Graticule,
        MeasuredGrid,
        GEOCROSS,
        GEOLATITUDELONGITUDEGRID,
    }
}
