// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCHelper (part 001): the values that its setters write live in the native block stand-in (NativeBlock), its getters read them back, its copies copy the block; nothing else is behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCHelper
    {
        internal static unsafe int GetDatasetType(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|datasettype"); }
        internal static unsafe int GetFeatureCount(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|featurecount"); }
    }
}
