// Stand-in for the native engine core's Module1 (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class Module1
{
    internal static unsafe int CloneNormalObjUGCType2FromGeometry(void* p0) { return default; }
    internal static unsafe int CloneOgdcColor(void* p0, int p1) { return default; }
    internal static unsafe int ey(void* p0) { return default; }
    internal static unsafe int fb(void* p0, void* p1) { return default; }
}
