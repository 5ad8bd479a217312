// Stand-in for the engine's SuperMap.Data.GeoBox: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoBox : Geometry3D
    {
    }
}
