// Stand-in for the engine's SuperMap.Mapping.FieldValuesDisplayFilter: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class FieldValuesDisplayFilter
    {
        internal void ClearHandle() { }
        internal unsafe FieldValuesDisplayFilter(global::UGC.UGLayer* p0) { }
    }
}
