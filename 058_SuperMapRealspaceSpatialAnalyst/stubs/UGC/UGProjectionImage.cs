// Stand-in for the native engine core's UGC.UGProjectionImage (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe struct UGProjectionImage
    {
    }
}
