// Stand-in for the native engine core's UGC.UGTrackingLayer (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGTrackingLayer
    {
    }
}
