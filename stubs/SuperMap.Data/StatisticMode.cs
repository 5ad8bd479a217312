// Stand-in for the engine's SuperMap.Data.StatisticMode: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum StatisticMode
    {
        Max,
        Average,
        Min,
        Sum,
        StdDeviation,
        Variance,
        MAX = Max,
        SUM = Sum,
        // The name part 043 reads for the average.
        Mean = Average,
    }
}
