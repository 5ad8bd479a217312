// Stand-in for the engine's SuperMap.Data.ProjectionType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ProjectionType
    {
        PRJ_NONPROJECTION,
        PrjNonProjection,
        PRJ_ALBERS,
        PRJ_PLAN,
        // The projections part 022's gridding dialog tells apart.
        TransverseMercator,
        GaussKruger,
        Mercator,
    }
}
