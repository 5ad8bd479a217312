// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.StatisticsType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum StatisticsType
    {
        MAXELEV,
        MINELEV,
        AVRSLOPE,
        AVRGRADEANG,
        ASPECT,
        COUNTPNT,
        // The names part 013's route event dissolve reads for the statistics of a field.
        FIRST,
        LAST,
        MAX,
        MIN,
        SUM,
        MEAN,
    }
}
