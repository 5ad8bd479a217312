// Stand-in for the native engine core's UGC.UGRecordset (part 008): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGRecordset
    {
    }
}
