// Stand-in for the native engine core's UGC.UGTimeCondition (part 027): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGTimeCondition
    {
    }
}
