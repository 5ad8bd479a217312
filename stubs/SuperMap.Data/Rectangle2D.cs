// Stand-in for the engine's SuperMap.Data.Rectangle2D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Rectangle2D
    {
        public Rectangle2D(double p0, double p1, double p2, double p3) { }
    }
}
