// Stand-in for the native engine core's UGC.UGAlignType (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal enum UGAlignType
    {
        Lefts,
        Rights,
        Tops,
        Bottoms,
        HorizontalCenters,
        VerticalCenters,
        CenterHorizontal,
        CenterVertical,
        Horizontals,
        Verticals,
        Groups,
    }
}
