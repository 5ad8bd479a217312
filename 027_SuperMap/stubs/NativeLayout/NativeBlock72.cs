// Stand-in for the native engine core's NativeLayout.NativeBlock72 (part 027): plain, no native engine behind it.
using System;

namespace NativeLayout
{
    internal unsafe struct NativeBlock72
    {
    }
}
