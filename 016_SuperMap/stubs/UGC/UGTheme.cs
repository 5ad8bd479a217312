// Stand-in for the native engine core's UGC.UGTheme (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGTheme
    {
        internal enum UGThemeType
        {
        Unique,
        Range,
        Graph,
        GraduatedSymbol,
        DotDensity,
        Grid,
        Image,
        Label,
        Custom,
        INVALID,
        Lable3D,
        GridUnique,
        GridRange,
        }
        internal enum UGClassType
        {
        EqualInterval,
        SquareRoot,
        StdDeviation,
        Logarithm,
        Quantile,
        CustomInterval,
        NULL,
        }
        internal enum UGThemeGraduatedMode
        {
        Constant,
        SquareRoot,
        Logarithm,
        }
    }
}
