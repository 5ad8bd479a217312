// Stand-in for the native engine core's NativeLayouts.EliBlock (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct EliBlock
    {
    }
}
