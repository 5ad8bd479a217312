// Stand-in for the native engine core's CppStandardLib.Rect2DAllocatorRebind (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct Rect2DAllocatorRebind
    {
    }
}
