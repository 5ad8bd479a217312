// Stand-in for the native engine core's UGC.UGGeoLine3D (part 027): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGGeoLine3D
    {
    }
}
