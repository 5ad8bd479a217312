// Stand-in for the native engine core's UGC.UGMap (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMap
    {
        internal enum UGGridType
        {
        Grid,
        Cross,
        Point,
        }
        internal enum UGTimeTextPosition
        {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        Center,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        }
    }
}
