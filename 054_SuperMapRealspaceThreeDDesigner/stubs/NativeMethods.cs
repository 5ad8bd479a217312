// Stand-in for the native engine core's allocator and the surface mesh parameters' constructor (part 054): memory comes zeroed from the process heap, nothing else is native.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeMethods
{
    internal static void* New(ulong size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal((IntPtr)(long)size);
        for (ulong i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    internal static void Delete(void* p, ulong size)
    {
        if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static UGC.UGSurfaceMeshParamGenerator* ConstructSurfaceMeshParamGenerator(UGC.UGSurfaceMeshParamGenerator* p) { return p; }

    internal static void DestroySurfaceMeshParamGenerator(UGC.UGSurfaceMeshParamGenerator* p) { }
}
