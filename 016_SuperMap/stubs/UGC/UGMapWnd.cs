// Stand-in for the native engine core's UGC.UGMapWnd (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMapWnd
    {
        internal enum UGSelectionMode
        {
        ContainInnerPoint,
        Intersect,
        ContainObject,
        }
    }
}
