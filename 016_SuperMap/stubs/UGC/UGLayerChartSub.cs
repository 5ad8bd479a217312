// Stand-in for the native engine core's UGC.UGLayerChartSub (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGLayerChartSub
    {
        internal static unsafe int GetSelectable(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int GetVisible(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int GetEditable(global::UGC.UGLayer* p0) { return default; }
    }
}
