// Stand-in for the engine's SuperMap.Data.GeoRegion3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRegion3D : Geometry3D
    {
    }
}
