// Stand-in for the native engine core's UGC.UGAlignType (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGAlignType
    {
        internal static global::UGC.UGAlignType Lefts;
        internal static global::UGC.UGAlignType Rights;
        internal static global::UGC.UGAlignType Tops;
        internal static global::UGC.UGAlignType Bottoms;
        internal static global::UGC.UGAlignType HorizontalCenters;
        internal static global::UGC.UGAlignType VerticalCenters;
        internal static global::UGC.UGAlignType CenterHorizontal;
        internal static global::UGC.UGAlignType CenterVertical;
        internal static object Horizontals;
        internal static object Verticals;
        internal static object Groups;
    }
}
