// Stand-in for the native engine core's UGC.UGModelSkeleton (part 054): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGModelSkeleton
    {
    }
}
