// Stand-in for the native engine core's allocator and object helpers (UGC.UnManaged, part 027): memory comes zeroed from the process heap; nothing else is native.
using System;
using System.Runtime.InteropServices;

namespace UGC
{
    internal static unsafe class UnManaged
    {
        internal static class Memory
        {
            internal static void* New(ulong size)
            {
                void* p = (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
                for (ulong i = 0; i < size; i++) ((byte*)p)[i] = 0;
                return p;
            }

            internal static void Delete(void* p)
            {
                if (p != null) Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        internal static class UGAnalyseParams3D
        {
            internal static tagUGAnalyseParams3D* Construct(tagUGAnalyseParams3D* p) { return p; }
            internal static void Destroy(tagUGAnalyseParams3D* p) { }
            internal static void Copy(tagUGAnalyseParams3D* to, tagUGAnalyseParams3D* from) { *to = *from; }
        }

        internal static class UGResultInfo3D
        {
            internal static void Destroy(tagUGResultInfo3D* p) { }
            internal static void Destruct(tagUGResultInfo3D* p) { }
        }
    }
}
