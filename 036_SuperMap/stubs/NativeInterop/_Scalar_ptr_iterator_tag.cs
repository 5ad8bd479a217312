// Stand-in for the native engine core's NativeInterop._Scalar_ptr_iterator_tag (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct _Scalar_ptr_iterator_tag
    {
    }
}
