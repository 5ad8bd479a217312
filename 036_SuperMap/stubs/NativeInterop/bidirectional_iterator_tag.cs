// Stand-in for the native engine core's NativeInterop.bidirectional_iterator_tag (part 036): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct bidirectional_iterator_tag
    {
    }
}
