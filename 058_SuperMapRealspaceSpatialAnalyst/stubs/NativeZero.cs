// Stand-in for the values that the native engine core's getters point at (part 058): one zeroed block, so every such getter reads zero.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeZero
{
    internal static readonly void* Block = Zeroed(64);

    private static void* Zeroed(int size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        return p;
    }
}
