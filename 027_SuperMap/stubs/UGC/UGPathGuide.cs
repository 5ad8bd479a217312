// Stand-in for the native engine core's UGC.UGPathGuide (part 027): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGPathGuide
    {
    }
}
