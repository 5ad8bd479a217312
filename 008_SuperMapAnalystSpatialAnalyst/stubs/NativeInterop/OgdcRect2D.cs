// Stand-in for the native engine core's NativeInterop.OgdcRect2D (part 008): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct OgdcRect2D
    {
    }
}
