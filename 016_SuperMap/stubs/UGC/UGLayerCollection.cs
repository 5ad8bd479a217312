// Stand-in for the native engine core's UGC.UGLayerCollection (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGLayerCollection
    {
    }
}
