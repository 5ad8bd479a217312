// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.FunctionType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum FunctionType
    {
        None,
        Log,
        Arcsin,
    }
}
