// Stand-in for the native engine core's GeoCore.UGTriangle (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGTriangle
    {
        internal enum UGStatisticType
        {
            STATISTIC_AVRAGE_GRADIENT_ASPECT, STATISTIC_AVRAGE_GRADIENT, STATISTIC_AVRAGE_SLOPE, STATISTIC_MAX_ELEVATION, STATISTIC_MIN_ELEVARION, STATISTIC_POINT_COUNT,
        }
    }
}
