// Stand-in for the native engine core's OGDC.OgdcHistogram (part 016): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct OgdcHistogram
    {
    }
}
