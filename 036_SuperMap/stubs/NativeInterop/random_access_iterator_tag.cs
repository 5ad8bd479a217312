// Stand-in for the native engine core's NativeInterop.random_access_iterator_tag (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct random_access_iterator_tag
    {
    }
}
