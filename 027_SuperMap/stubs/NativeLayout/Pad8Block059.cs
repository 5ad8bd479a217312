// Stand-in for the native engine core's NativeLayout.Pad8Block059 (part 027): plain, no native engine behind it.
using System;

namespace NativeLayout
{
    internal unsafe struct Pad8Block059
    {
    }
}
