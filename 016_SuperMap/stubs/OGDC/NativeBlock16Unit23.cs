// Stand-in for the native engine core's OGDC.NativeBlock16Unit23 (part 016): plain, no native engine behind it.
using System;

namespace OGDC
{
    internal unsafe struct NativeBlock16Unit23
    {
    }
}
