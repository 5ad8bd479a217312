// Stand-in for the native engine core's UGC.UGThemeSymbol (part 016): plain, no native engine behind it; a symbol theme keeps its
// leader line and fixed offset flags at bytes 18 and 19 of its block and its leader line style in slot 3 (see UGThemeGraduatedSymbol).
using System;

namespace UGC
{
    internal unsafe struct UGThemeSymbol
    {
        internal enum AvoidMode
        {
        Two,
        Four,
        Eight,
        Free,
        }
        internal static unsafe void SetLeaderLineStyle(global::UGC.UGThemeSymbol* p0, global::UGC.UGStyle* p1) { NativeObject.SetStyle(p0, 3, p1); }
        internal static unsafe int IsLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0) { return *((byte*)p0 + 18); }
        internal static unsafe void SetIsLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0, byte p1) { *((byte*)p0 + 18) = p1; }
        internal static unsafe int IsOffsetFixed(global::UGC.UGThemeSymbol* p0) { return *((byte*)p0 + 19); }
        internal static unsafe void SetIsOffsetFixed(global::UGC.UGThemeSymbol* p0, byte p1) { *((byte*)p0 + 19) = p1; }
    }
}
