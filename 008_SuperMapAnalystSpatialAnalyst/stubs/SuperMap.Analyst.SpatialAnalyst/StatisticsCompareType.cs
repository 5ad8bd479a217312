// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.StatisticsCompareType: the compare types part 043's common statistics offers.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum StatisticsCompareType
    {
        Less,
        LessOrEqual,
        Equal,
        GreaterOrEqual,
        Greater
    }
}
