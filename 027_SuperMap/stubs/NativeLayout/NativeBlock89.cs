// Stand-in for the native engine core's NativeLayout.NativeBlock89 (part 027): plain, no native engine behind it.
using System;

namespace NativeLayout
{
    internal unsafe struct NativeBlock89
    {
    }
}
