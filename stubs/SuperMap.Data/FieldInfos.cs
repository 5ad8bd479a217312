// Stand-in for the engine's SuperMap.Data.FieldInfos: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfos
    {
        public int Count { get; set; }
        public bool Contains(string p0) { return default; }
        public void Add(global::SuperMap.Data.FieldInfo p0) { }
    }
}
