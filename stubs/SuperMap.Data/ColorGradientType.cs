// Stand-in for the engine's SuperMap.Data.ColorGradientType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ColorGradientType
    {
        GreenWhite,
        RandomColor,
        Terrain,
        Rainbow,
        YellowRed
    }
}
