// Stand-in for the native engine core's UGC.UGFeatureClassDefn (part 001): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGFeatureClassDefn
    {
        internal static unsafe void RemoveFieldInfos(global::UGC.UGFeatureClassDefn* p0) { }
        internal static unsafe void AddFieldInfo(global::UGC.UGFeatureClassDefn* p0, global::OGDC.OgdcFieldInfo* p1) { }
    }
}
