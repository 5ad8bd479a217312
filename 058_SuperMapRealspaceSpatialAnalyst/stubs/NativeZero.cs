// Stand-in for the native engine core's memory (part 058): zeroed blocks for the native objects, and one that every pointer-returning getter points at, so such getters read zero.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeZero
{
    internal static readonly void* Block = Zeroed(64);

    // A native object of the stand-in: an empty zeroed block, freed when its owner lets it go.
    internal static void* New()
    {
        return Zeroed(64);
    }

    internal static void Free(void* p)
    {
        if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }

    private static void* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }
}
