// Stand-in for the native engine core's UGC.UGGeoLineM (part 027): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGGeoLineM
    {
    }
}
