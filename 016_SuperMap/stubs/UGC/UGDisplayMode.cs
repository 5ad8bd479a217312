// Stand-in for the native engine core's UGC.UGDisplayMode (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGDisplayMode
    {
        internal static global::UGC.UGDisplayMode Composite;
        internal static global::UGC.UGDisplayMode Stretched;
    }
}
