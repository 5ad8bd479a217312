// Stand-in for the native engine core's NativeLayouts.NativeRecord8Byte75 (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct NativeRecord8Byte75
    {
    }
}
