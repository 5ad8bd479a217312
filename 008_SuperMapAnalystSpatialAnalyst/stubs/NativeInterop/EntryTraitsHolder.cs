// Stand-in for the native engine core's NativeInterop.EntryTraitsHolder (part 008): plain, no native engine behind it.
using System;

namespace NativeInterop
{
    internal unsafe struct EntryTraitsHolder
    {
    }
}
