// Stand-in for the engine's SuperMap.Data.GeoSphere: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoSphere : Geometry3D
    {
    }
}
