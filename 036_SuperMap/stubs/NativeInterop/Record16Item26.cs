// Stand-in for the native engine core's NativeInterop.Record16Item26 (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct Record16Item26
    {
    }
}
