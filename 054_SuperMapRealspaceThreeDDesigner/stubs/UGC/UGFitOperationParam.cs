// Stand-in for the native engine core's UGC.UGFitOperationParam (part 054): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGFitOperationParam
    {
    }
}
