// Stand-in for the engine's SuperMap.Data.AttributeStatisticsType: plain, the members that its callers name.
using System;

namespace SuperMap.Data
{
    public enum AttributeStatisticsType
    {
        Average,
        Max,
        MaxSmid,
        Min,
        MinSmid,
        SeperateValue,
        Sum,
    }
}
