// Stand-in for the native engine core's UGC.UGThemeGraduatedSymbol (part 016): plain, no native engine behind it; a theme keeps its
// values in its own block (NativeObject.New): its type first, then the graduated mode, the base value from byte 8, the negative
// and zero flags at bytes 16 and 17 (UGThemeSymbol's at 18 and 19), and its leader line, negative, zero and positive styles in
// slots 3 to 6.
using System;

namespace UGC
{
    internal unsafe struct UGThemeGraduatedSymbol
    {
        internal static unsafe int GetGraduatedMode(global::UGC.UGThemeGraduatedSymbol* p0) { return *((int*)p0 + 1); }
        internal static unsafe void SetGraduatedMode(global::UGC.UGThemeGraduatedSymbol* p0, int p1) { *((int*)p0 + 1) = p1; }
        internal static unsafe void SetNegativeStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { NativeObject.SetStyle(p0, 4, p1); }
        internal static unsafe int IsNegativeDisplayed(global::UGC.UGThemeGraduatedSymbol* p0) { return *((byte*)p0 + 16); }
        internal static unsafe void SetIsNegativeDisplayed(global::UGC.UGThemeGraduatedSymbol* p0, byte p1) { *((byte*)p0 + 16) = p1; }
        internal static unsafe void SetZeroStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { NativeObject.SetStyle(p0, 5, p1); }
        internal static unsafe int IsZeroDisplayed(global::UGC.UGThemeGraduatedSymbol* p0) { return *((byte*)p0 + 17); }
        internal static unsafe void SetIsZeroDisplayed(global::UGC.UGThemeGraduatedSymbol* p0, byte p1) { *((byte*)p0 + 17) = p1; }
        internal static unsafe void SetPositiveStyle(global::UGC.UGThemeGraduatedSymbol* p0, global::UGC.UGStyle* p1) { NativeObject.SetStyle(p0, 6, p1); }
        internal static unsafe double GetBaseValue(global::UGC.UGThemeGraduatedSymbol* p0) { return *((double*)p0 + 1); }
        internal static unsafe void SetBaseValue(global::UGC.UGThemeGraduatedSymbol* p0, double p1) { *((double*)p0 + 1) = p1; }
    }
}
