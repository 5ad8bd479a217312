// Stand-in for the engine's SuperMap.Data.GeoLine3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoLine3D : Geometry3D
    {
    }
}
