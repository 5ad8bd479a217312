// Stand-in for the native engine core's creation of its objects (part 016): each new native object is an opaque zeroed block,
// so the wrapper over it holds a live handle, while every call on it gives the plain answer of the other stand-ins.
using System;
using System.Runtime.InteropServices;

    internal static unsafe class NativeObject
    {
        private const int Size = 64;

        internal static void* New()
        {
            IntPtr block = Marshal.AllocHGlobal(Size);
            for (int i = 0; i < Size; i++)
            {
                Marshal.WriteByte(block, i, 0);
            }
            return (void*)block;
        }
    }
