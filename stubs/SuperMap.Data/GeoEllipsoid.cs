// Stand-in for the engine's SuperMap.Data.GeoEllipsoid: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoEllipsoid : Geometry3D
    {
    }
}
