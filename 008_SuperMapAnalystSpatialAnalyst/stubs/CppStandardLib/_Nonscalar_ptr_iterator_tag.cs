// Stand-in for the native engine core's CppStandardLib._Nonscalar_ptr_iterator_tag (part 008): plain, no native engine behind it.
using System;

namespace CppStandardLib
{
    internal unsafe struct _Nonscalar_ptr_iterator_tag
    {
    }
}
