// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.ResampleMode: plain, the members that its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ResampleMode
    {
        Nearest,
        Bilinear,
        Cubic,
    }
}
