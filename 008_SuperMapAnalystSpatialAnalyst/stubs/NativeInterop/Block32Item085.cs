// Stand-in for the native engine core's NativeInterop.Block32Item085 (part 008): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct Block32Item085
    {
    }
}
