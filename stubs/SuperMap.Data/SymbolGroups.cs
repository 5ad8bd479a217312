// Stand-in for the engine's SuperMap.Data.SymbolGroups: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolGroups
    {
        public bool Contains(string p0) { return default; }
        public int Count { get; set; }
        public global::SuperMap.Data.SymbolGroup Create(string p0) { return default; }
    }
}
