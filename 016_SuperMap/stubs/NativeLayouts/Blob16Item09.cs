// Stand-in for the native engine core's NativeLayouts.Blob16Item09 (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct Blob16Item09
    {
    }
}
