// Stand-in for the native engine core's UGC.UGThemeDotDensity (part 016): plain, no native engine behind it; a theme keeps its
// values in its own block (NativeObject.New): its type first, the value a dot stands for from byte 8, its dot style in slot 3.
using System;

namespace UGC
{
    internal unsafe struct UGThemeDotDensity
    {
        internal static unsafe double GetValue(global::UGC.UGThemeDotDensity* p0) { return *((double*)p0 + 1); }
        internal static unsafe void SetValue(global::UGC.UGThemeDotDensity* p0, double p1) { *((double*)p0 + 1) = p1; }
        internal static unsafe void SetStyle(global::UGC.UGThemeDotDensity* p0, global::UGC.UGStyle* p1) { NativeObject.SetStyle(p0, 3, p1); }
    }
}
