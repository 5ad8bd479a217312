// Stand-in for the native engine core's NativeLayouts._Nonscalar_ptr_iterator_tag (part 016): plain, no native engine behind it.
using System;

namespace NativeLayouts
{
    internal unsafe struct _Nonscalar_ptr_iterator_tag
    {
    }
}
