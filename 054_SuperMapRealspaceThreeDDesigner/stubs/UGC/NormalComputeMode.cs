// Stand-in for the native engine core's UGC.NormalComputeMode (part 054): the managed mode is cast to it as it is.
using System;

namespace UGC
{
    internal enum NormalComputeMode
    {
    }
}
