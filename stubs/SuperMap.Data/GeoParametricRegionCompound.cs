// Stand-in for the engine's SuperMap.Data.GeoParametricRegionCompound: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoParametricRegionCompound : Geometry
    {
        // The parametric parts are measured by the native engine: the stand-in holds none, so it measures nothing.
        public double Area { get { return 0; } }
        public double Perimeter { get { return 0; } }
    }
}
