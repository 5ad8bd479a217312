// Stand-in for the engine's SuperMap.Data.TextAlignment: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum TextAlignment
    {
        BottomLeft,
        TopLeft,
        MiddleLeft,
        TopCenter,
        MiddleCenter,
        BottomCenter,
        TopRight,
        MiddleRight,
        BottomRight,
        BaselineLeft,
        BaselineRight,
        BaselineCenter,
        BaseLineLeft = BaselineLeft,
        BaseLineRight = BaselineRight,
        BaseLineCenter = BaselineCenter,
        Middle
    }
}
