// Stand-in for the engine's SuperMap.Mapping.ColourModeChart: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum ColourModeChart
    {
        Day_Bright,
        Dusk,
        Night,
    }
}
