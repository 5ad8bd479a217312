// Stand-in for the engine's SuperMap.Data.Environment: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Environment
    {
        public static double DefaultMaxEqualZeroPrecision { get; set; } = 1e-10;
    }
}
