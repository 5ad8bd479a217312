// Stand-in for the native engine core's GeoCore.UGDistanceMeasure (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGDistanceMeasure
    {
        internal enum enumDistanceType
        {
            MinDistance, RangeDistance,
        }
        internal enum enumStatisticType
        {
            STATISTIC_COUNTPNT, STATISTIC_MAXLENG, STATISTIC_MINLENG, STATISTIC_SUMX, STATISTIC_SUMXX, STATISTIC_SUMXY, STATISTIC_SUMY, STATISTIC_SUMYY,
        }
    }
}
