// Stand-in for the native engine core's NativeLayout.Block8Bytes01 (part 027): plain, no native engine behind it.
using System;

namespace NativeLayout
{
    internal unsafe struct Block8Bytes01
    {
    }
}
