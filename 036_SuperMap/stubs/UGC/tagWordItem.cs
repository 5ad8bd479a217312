// Stand-in for the native engine core's UGC.tagWordItem (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct tagWordItem
    {
    }
}
