// Stand-in for the native engine core's NativeInterop.NativeBlock16Part043 (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct NativeBlock16Part043
    {
    }
}
