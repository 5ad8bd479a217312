// Stand-in for the native engine core's UGC.UGRulerLine (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGRulerLine
    {
        internal static unsafe int GetRulerType(global::UGC.UGRulerLine* p0) { return default; }
        internal static unsafe void SetRulerType(global::UGC.UGRulerLine* p0, byte p1) { }
    }
}
