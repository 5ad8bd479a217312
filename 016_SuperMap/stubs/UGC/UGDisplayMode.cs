// Stand-in for the native engine core's UGC.UGDisplayMode (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal enum UGDisplayMode
    {
        Composite,
        Stretched,
    }
}
