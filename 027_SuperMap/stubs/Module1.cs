// Stand-in for the native engine core's functions that part 027's Module1 calls: plain, nothing native is allocated.
using System;

internal unsafe partial class Module1
{
    // The native allocator: without the engine every request fails, and the callers report it.
    internal static void* @new(ulong size) { return null; }

    internal static void ReportAllocationFailure() { throw new OutOfMemoryException(); }

    internal static void ReleaseUnicodeString(OGDC.OgdcUnicodeString* p0) { }
}
