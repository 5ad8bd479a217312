// Stand-in for the native engine core's NativeLayouts.NativeBlock8Bytes26 (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct NativeBlock8Bytes26
    {
    }
}
