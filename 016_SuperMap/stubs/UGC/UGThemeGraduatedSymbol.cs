// Stand-in for the native engine core's UGC.UGThemeGraduatedSymbol (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGThemeGraduatedSymbol
    {
        internal static unsafe int GetGraduatedMode(global::UGC.UGThemeGraduatedSymbol* p0) { return default; }
        internal static unsafe void SetGraduatedMode(global::UGC.UGThemeGraduatedSymbol* p0, int p1) { }
        internal static unsafe void SetNegativeStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe int IsNegativeDisplayed(global::UGC.UGThemeGraduatedSymbol* p0) { return default; }
        internal static unsafe void SetIsNegativeDisplayed(global::UGC.UGThemeGraduatedSymbol* p0, byte p1) { }
        internal static unsafe void SetZeroStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe int IsZeroDisplayed(global::UGC.UGThemeGraduatedSymbol* p0) { return default; }
        internal static unsafe void SetIsZeroDisplayed(global::UGC.UGThemeGraduatedSymbol* p0, byte p1) { }
        internal static unsafe void SetPositiveStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe double GetBaseValue(global::UGC.UGThemeGraduatedSymbol* p0) { return default; }
        internal static unsafe void SetBaseValue(global::UGC.UGThemeGraduatedSymbol* p0, double p1) { }
    }
}
