// Stand-in for the engine's SuperMap.Data.DecorationPositionType: plain, the two ends of a line that callers enumerate.
using System;

namespace SuperMap.Data
{
    public enum DecorationPositionType
    {
        Start,
        Middle,
        End,
    }
}
