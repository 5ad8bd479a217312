// Stand-in for SuperMap.Realspace.SpatialAnalyst.AnalysisQuality, which part 058 uses and does not hold: the quality of a 3D analysis, cast to the native precision as it is.
using System;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public enum AnalysisQuality
    {
        Low,
        Medium,
        High,
    }
}
