// Stand-in for the engine's SuperMap.Data.DatasetGroup: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGroup
    {
        public global::SuperMap.Data.DatasetGroups ChildGroups { get; set; }
        public int IndexOf(string p0) { return default; }
    }
}
