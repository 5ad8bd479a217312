// Stand-in for the engine's SuperMap.Mapping.ThemeType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum ThemeType
    {
        Unique,
        Range,
        Graph,
        GraduatedSymbol,
        DotDensity,
        Label,
        Custom,
        GridUnique,
        GridRange,
        Image,
        Grid,
        Lable3D,
        Theme3DLable,
        Graduated,
    }
}
