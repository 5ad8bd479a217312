// Stand-in for the engine's SuperMap.Data.PointM: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct PointM
    {
        public PointM(double x, double y, double m)
            : this()
        {
            X = x;
            Y = y;
            M = m;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double M { get; set; }
    }
}
