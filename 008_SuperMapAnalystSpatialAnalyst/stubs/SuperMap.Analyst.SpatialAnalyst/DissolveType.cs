// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.DissolveType: plain, the members that this part and its callers name.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum DissolveType
    {
        Single,
        Multi,
    }
}
