// Stand-in for the engine's SuperMap.Mapping.RangeMode: plain, only the members that callers use.
using System;

namespace SuperMap.Mapping
{
    public enum RangeMode
    {
        EqualInterval,
        SquareRoot,
        StdDeviation,
        Logarithm,
        Quantile,
        CustomInterval,
        None,
    }
}
