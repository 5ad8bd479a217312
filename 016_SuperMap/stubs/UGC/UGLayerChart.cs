// Stand-in for the native engine core's UGC.UGLayerChart (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGLayerChart
    {
        internal static unsafe int DeleteSubLayer(global::UGC.UGChartLayer* p0, global::UGC.UGDataset* p1) { return default; }
        internal static unsafe void SetAttributeModifiedFlag(global::UGC.UGChartLayer* p0, int p1) { }
        internal static unsafe void HighlightObject(global::UGC.UGChartLayer* p0, uint p1, int p2, int p3) { }
    }
}
