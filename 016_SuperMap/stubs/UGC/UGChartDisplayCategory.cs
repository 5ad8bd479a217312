// Stand-in for the native engine core's UGC.UGChartDisplayCategory (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGChartDisplayCategory
    {
        internal enum UGS52DisplayCategory
        {
        }
    }
}
