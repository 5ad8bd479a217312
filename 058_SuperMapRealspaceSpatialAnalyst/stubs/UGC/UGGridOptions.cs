// Stand-in for the native engine core's UGC.UGGridOptions (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe struct UGGridOptions
    {
        internal enum InterpolationMethods { im_IDW, UG_GRID_Kriging }
        internal enum VariogramMode { }
    }
}
