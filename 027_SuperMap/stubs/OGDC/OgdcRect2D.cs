// Stand-in for the native engine core's OGDC.OgdcRect2D (part 027): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct OgdcRect2D
    {
    }
}
