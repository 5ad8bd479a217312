// Stand-in for the engine's SuperMap.Data.Tolerance: a vector dataset's tolerances, plain values.
// Stand-in for the engine's SuperMap.Data.Tolerance: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Tolerance
    {
        public double NodeSnap { get; set; }
        public double Dangle { get; set; }
        public double Extend { get; set; }
        public double SmallPolygon { get; set; }
        public double Grain { get; set; }
        // The default tolerances follow from the dataset's bounds in the engine: the stand-in keeps the values it has.
        public void SetDefault() { }
    }
}
