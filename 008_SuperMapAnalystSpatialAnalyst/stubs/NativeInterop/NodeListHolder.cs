// Stand-in for the native engine core's NativeInterop.NodeListHolder (part 008): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct NodeListHolder
    {
    }
}
