// Stand-in for the engine's SuperMap.Data.FieldInfos: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfos
    {
        public FieldInfos(global::SuperMap.Data.FieldInfo[] p0) { }
        public global::SuperMap.Data.FieldInfo[] ToArray() { return default; }
    }
}
