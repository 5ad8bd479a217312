// Stand-in for the native engine core's NativeLayouts._Container_base0 (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct _Container_base0
    {
    }
}
