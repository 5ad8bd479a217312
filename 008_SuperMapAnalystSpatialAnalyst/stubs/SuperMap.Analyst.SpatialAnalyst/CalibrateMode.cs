// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.CalibrateMode: plain, the members that part 013 names.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum CalibrateMode
    {
        ByDistance,
        ByMeasure,
    }
}
