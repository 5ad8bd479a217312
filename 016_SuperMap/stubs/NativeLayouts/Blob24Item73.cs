// Stand-in for the native engine core's NativeLayouts.Blob24Item73 (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct Blob24Item73
    {
    }
}
