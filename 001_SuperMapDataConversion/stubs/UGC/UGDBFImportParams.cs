// Stand-in for the native engine core's UGC.UGDBFImportParams (part 001): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGDBFImportParams
    {
        internal static unsafe void CopyFrom(global::UGC.UGDBFImportParams* p0, global::UGC.UGDBFImportParams* p1) { NativeBlock.Copy(p0, p1); }
    }
}
