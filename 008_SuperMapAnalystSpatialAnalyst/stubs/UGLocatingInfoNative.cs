// Stand-in for the native engine core's UGLocatingInfoNative (part 008): no native engine behind it. The events table block
// is real zeroed memory, so what the parameter writes there it reads back; a copy carries it over, with the field names the parameter keeps for the block.
using System;
using System.Runtime.InteropServices;

internal unsafe struct UGLocatingInfoNative
{
    internal static global::GeoCore.UGLinearReference._EventsTableInfo* New_UGC__EventsTableInfo()
    {
        global::GeoCore.UGLinearReference._EventsTableInfo* block = (global::GeoCore.UGLinearReference._EventsTableInfo*)Marshal.AllocHGlobal(sizeof(global::GeoCore.UGLinearReference._EventsTableInfo));
        *block = default(global::GeoCore.UGLinearReference._EventsTableInfo);
        return block;
    }
    internal static void Delete(global::GeoCore.UGLinearReference._EventsTableInfo* p0) { string[] names; global::SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter.Names.TryRemove((IntPtr)p0, out names); Marshal.FreeHGlobal((IntPtr)p0); }
    internal static void UGC__EventsTableInfo_Copy(global::GeoCore.UGLinearReference._EventsTableInfo* p0, global::GeoCore.UGLinearReference._EventsTableInfo* p1) { *p0 = *p1; string[] names; if (global::SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter.Names.TryGetValue((IntPtr)p1, out names)) { global::SuperMap.Analyst.SpatialAnalyst.RouteEventsParameter.Names[(IntPtr)p0] = (string[])names.Clone(); } }
    internal static void UGC__EventsTableInfo_Free(global::GeoCore.UGLinearReference._EventsTableInfo* p0) { }
}
