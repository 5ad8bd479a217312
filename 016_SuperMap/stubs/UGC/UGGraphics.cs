// Stand-in for the native engine core's UGC.UGGraphics (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGGraphics
    {
        internal enum BrushOrgMode
        {
        bomLayer,
        bomClient,
        }
    }
}
