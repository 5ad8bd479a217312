// Stand-in for the native engine core's UGC.Geometry (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe static class Geometry
    {
        internal static unsafe global::UGC.UGGeometry* Method_GetPtr(global::System.IntPtr p0) { return default; }
    }
}
