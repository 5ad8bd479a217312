// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.StatisticsFieldType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum StatisticsFieldType
    {
        Sum,
        SUMX,
        SUMY,
        SUMXY,
        SUMXX,
        SUMYY,
        MINLENG,
        MAXLENG,
        COUNTPNT,
    }
}
