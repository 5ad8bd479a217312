// Stand-in for the native engine core's UGC.UGBlockTable (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGBlockTable
    {
        internal enum Entry
        {
        }
    }
}
