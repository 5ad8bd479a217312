// Stand-in for the native engine core's CppStandardLib.NodeAllocator4 (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct NodeAllocator4
    {
    }
}
