// Stand-in for the native engine core's UGC.UGThemeSymbol (part 016): plain, no native engine behind it.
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
        internal static unsafe void SetLeaderLineStyle(global::UGC.UGThemeSymbol* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe int IsLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetIsLeaderLineDisplayed(global::UGC.UGThemeSymbol* p0, byte p1) { }
        internal static unsafe int IsOffsetFixed(global::UGC.UGThemeSymbol* p0) { return default; }
        internal static unsafe void SetIsOffsetFixed(global::UGC.UGThemeSymbol* p0, byte p1) { }
    }
}
