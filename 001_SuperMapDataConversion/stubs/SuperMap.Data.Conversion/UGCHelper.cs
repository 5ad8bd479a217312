// Stand-in for the native engine core's SuperMap.Data.Conversion.UGCHelper (part 001): plain, no native engine behind it.
using System;

namespace SuperMap.Data.Conversion
{
    internal unsafe struct UGCHelper
    {
        internal static unsafe int GetDatasetType(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|datasettype"); }
        internal static unsafe int GetFeatureCount(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|featurecount"); }
    }
}
