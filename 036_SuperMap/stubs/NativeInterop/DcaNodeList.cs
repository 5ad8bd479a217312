// Stand-in for the native engine core's NativeInterop.DcaNodeList (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct DcaNodeList
    {
    }
}
