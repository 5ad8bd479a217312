// Stand-in for the native engine core's NativeInterop._Container_base0 (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct _Container_base0
    {
    }
}
