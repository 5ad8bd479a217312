// Stand-in for the native engine core's UGC.UGDynamicLayer (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    public unsafe struct UGDynamicLayer
    {
    }
}
