// Stand-in for SuperMap.Realspace.SpatialAnalyst.StatisticsType3D, which part 058 uses and does not hold: how a field's values are merged when 3D objects are dissolved.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum StatisticsType3D
    {
        MAX,
        MIN,
        SUM,
        MEAN,
        First,
        Last,
    }
}
