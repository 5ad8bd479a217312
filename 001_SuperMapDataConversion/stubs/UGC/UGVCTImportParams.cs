// Stand-in for the native engine core's UGC.UGVCTImportParams (part 001): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGVCTImportParams
    {
        internal static unsafe void CopyFrom(global::UGC.UGVCTImportParams* p0, global::UGC.UGVCTImportParams* p1) { NativeBlock.Copy(p0, p1); }
    }
}
