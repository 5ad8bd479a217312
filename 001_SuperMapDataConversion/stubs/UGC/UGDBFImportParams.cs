// Stand-in for the native engine core's UGC.UGDBFImportParams (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace UGC
{
    internal unsafe struct UGDBFImportParams
    {
        internal static unsafe void CopyFrom(global::UGC.UGDBFImportParams* p0, global::UGC.UGDBFImportParams* p1) { NativeBlock.Copy(p0, p1); }
    }
}
