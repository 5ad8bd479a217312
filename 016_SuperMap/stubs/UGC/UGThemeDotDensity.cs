// Stand-in for the native engine core's UGC.UGThemeDotDensity (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGThemeDotDensity
    {
        internal static unsafe double GetValue(global::UGC.UGThemeDotDensity* p0) { return default; }
        internal static unsafe void SetValue(global::UGC.UGThemeDotDensity* p0, double p1) { }
        internal static unsafe void SetStyle(global::UGC.UGThemeDotDensity* p0, global::UGC.UGStyle* p1) { }
    }
}
