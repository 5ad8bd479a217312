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

        // A native object's own style: a style wrapper whose handle the block keeps in the given slot (an IntPtr index);
        // setting the native style copies the given style's values into it.
        internal static global::SuperMap.Data.GeoStyle Style(void* block, int slot)
        {
            global::SuperMap.Data.GeoStyle style = global::SuperMap.Data.GeoStyle.CreateObjectsManagedInstance();
            *((IntPtr*)block + slot) = style.ugcHandle;
            return style;
        }

        internal static void SetStyle(void* block, int slot, void* style)
        {
            global::SuperMap.Data.GeoStyle.FromHandle(*((IntPtr*)block + slot)).Reset(global::SuperMap.Data.GeoStyle.FromHandle((IntPtr)style));
        }
    }
