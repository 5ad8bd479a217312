// Stand-in for the native engine core's OGDC.OgdcUnicodeString (part 027): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct OgdcUnicodeString
    {
    }
}
