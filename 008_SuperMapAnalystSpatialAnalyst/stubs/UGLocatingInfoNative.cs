// Stand-in for the native engine core's UGLocatingInfoNative (part 008): plain, no native engine behind it.
using System;

internal unsafe struct UGLocatingInfoNative
{
    internal static global::GeoCore.UGLinearReference._EventsTableInfo* New_UGC__EventsTableInfo() { return default; }
    internal static void Delete(global::GeoCore.UGLinearReference._EventsTableInfo* p0) { }
    internal static void UGC__EventsTableInfo_Copy(global::GeoCore.UGLinearReference._EventsTableInfo* p0, global::GeoCore.UGLinearReference._EventsTableInfo* p1) { }
    internal static void UGC__EventsTableInfo_Free(global::GeoCore.UGLinearReference._EventsTableInfo* p0) { }
}
