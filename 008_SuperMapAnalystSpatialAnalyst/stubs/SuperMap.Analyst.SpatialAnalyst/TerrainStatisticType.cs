// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.TerrainStatisticType: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum TerrainStatisticType
    {
        Unique,
        Majority,
        Max,
        Mean,
        Median,
        Min,
    }
}
