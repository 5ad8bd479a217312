// Stand-in for the native engine core's UGC.UGOperator (part 014): the native allocator, giving zeroed blocks from the process heap.
using System;
using System.Runtime.InteropServices;

namespace UGC
{
    internal static unsafe class UGOperator
    {
        internal static void* New(ulong size)
        {
            IntPtr block = Marshal.AllocHGlobal((IntPtr)(long)size);
            byte* bytes = (byte*)block;
            for (ulong i = 0; i < size; i++)
            {
                bytes[i] = 0;
            }
            return (void*)block;
        }

        internal static void Delete(void* block, ulong size)
        {
            if (block != null)
            {
                Marshal.FreeHGlobal((IntPtr)block);
            }
        }
    }
}
