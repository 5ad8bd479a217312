// Stand-in for the engine's SuperMap.Data.GeoLegend: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLegend : Geometry
    {
    }
}
