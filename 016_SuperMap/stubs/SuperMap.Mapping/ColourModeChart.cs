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
        // The name part 004's chart commands read for the day mode.
        DayBright = Day_Bright,
    }
}
