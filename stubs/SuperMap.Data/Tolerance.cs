// Stand-in for the engine's SuperMap.Data.Tolerance: a vector dataset's tolerances, plain values.
using System;

namespace SuperMap.Data
{
    public class Tolerance
    {
        public double NodeSnap { get; set; }
    }
}
