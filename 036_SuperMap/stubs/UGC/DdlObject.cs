// Stand-in for the native engine core's UGC.DdlObject (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct DdlObject
    {
    }
}
