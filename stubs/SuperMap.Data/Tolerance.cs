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
        // The defaults come from the dataset's bounds in the engine: the stand-in clears them.
        public void SetDefault() { NodeSnap = 0; Dangle = 0; Extend = 0; SmallPolygon = 0; Grain = 0; }
        public bool IsEmpty { get { return NodeSnap == 0 && Dangle == 0 && Extend == 0 && SmallPolygon == 0 && Grain == 0; } }
        public void SetEmpty() { NodeSnap = 0; Dangle = 0; Extend = 0; SmallPolygon = 0; Grain = 0; }
    }
}
