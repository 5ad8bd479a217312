// Stand-in for the engine's SuperMap.Data.GeoCone: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCone : Geometry3D
    {
    }
}
