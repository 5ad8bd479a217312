// Stand-in for the engine's SuperMap.Data.Unit: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum Unit
    {
        Meter,
        Millimeter,
        Centimeter,
        Inch,
        Decimeter,
        Foot,
        Yard,
        Kilometer,
        Mile,
        ArcSecond,
        ArcMinute,
        Degree,
        Radian,
    }
}
