// Stand-in for the engine's SuperMap.UI.DisplaySymbolType: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    [Flags]
    public enum DisplaySymbolType
    {
        Text = 1,
        Thumbnail = 2,
        Picture = 4,
        Only2DSymbol = 8,
        Only3DSymbol = 16,
        All = Only2DSymbol | Only3DSymbol,
        CAD,
        FillLine,
        Gallery,
        PointLineFill,
        StrokeFont,
        Tabular,
        TotalLine,
        TreeFill,
        Fill3D,
        Line3D
    }
}
