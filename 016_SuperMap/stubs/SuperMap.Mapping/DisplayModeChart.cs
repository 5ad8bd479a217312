// Stand-in for the engine's SuperMap.Mapping.DisplayModeChart: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum DisplayModeChart
    {
        Standard,
        Basic,
        Other,
        // The names part 004's chart commands read: the standard display, and the simplified one.
        Routine = Standard,
        Simplified,
    }
}
