// Stand-in for the native engine core's UGC.UGLayer (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    public unsafe struct UGLayer
    {
    }
}
