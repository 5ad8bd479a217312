// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.GridStatisticsMode: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum GridStatisticsMode
    {
        Min,
        Max,
        Mean,
        Stdev,
        Sum,
        Variety,
        Range,
        Majority,
        Minority,
        Median,
    }
}
