// Stand-in for the native engine core's UGC.UGCNDemImportParams (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace UGC
{
    internal unsafe struct UGCNDemImportParams
    {
        internal static unsafe void CopyFrom(global::UGC.UGCNDemImportParams* p0, global::UGC.UGCNDemImportParams* p1) { NativeBlock.Copy(p0, p1); }
    }
}
