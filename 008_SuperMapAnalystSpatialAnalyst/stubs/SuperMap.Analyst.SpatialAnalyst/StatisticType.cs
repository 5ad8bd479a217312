// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.StatisticType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum StatisticType
    {
        Sum,
        Average,
        Maximum,
        Max,
        Min,
        Mean,
        First,
        Last,
    }
}
