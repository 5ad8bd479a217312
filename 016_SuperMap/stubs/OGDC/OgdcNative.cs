// Stand-in for the native engine core's OGDC.OgdcNative (part 016): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct OgdcNative
    {
        internal static unsafe void DestroyPoint2D(global::OGDC.OgdcPoint2D* p0) { }
    }
}
