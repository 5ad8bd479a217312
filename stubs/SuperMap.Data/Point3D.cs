// Stand-in for the engine's SuperMap.Data.Point3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Point3D
    {
        public Point3D(int p0, int p1, int p2) { }
    }
}
