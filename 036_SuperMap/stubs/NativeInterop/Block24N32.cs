// Stand-in for the native engine core's NativeInterop.Block24N32 (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct Block24N32
    {
    }
}
