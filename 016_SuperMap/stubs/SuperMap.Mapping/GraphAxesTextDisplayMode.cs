// Stand-in for the engine's SuperMap.Mapping.GraphAxesTextDisplayMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum GraphAxesTextDisplayMode
    {
        YAxes,
        All,
    }
}
