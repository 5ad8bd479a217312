// Stand-in for the engine's SuperMap.Data.GeoModel: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoModel : Geometry3D
    {
    }
}
