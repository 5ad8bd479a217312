// Stand-in for the native engine core's OGDC.NativeBlock32Unit05 (part 016): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct NativeBlock32Unit05
    {
    }
}
