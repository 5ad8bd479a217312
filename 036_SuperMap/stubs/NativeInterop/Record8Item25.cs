// Stand-in for the native engine core's NativeInterop.Record8Item25 (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct Record8Item25
    {
    }
}
