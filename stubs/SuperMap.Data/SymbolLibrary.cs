// Stand-in for the engine's SuperMap.Data.SymbolLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLibrary
    {
        public string GetLibPath() { return default; }
        public global::SuperMap.Data.SymbolGroup RootGroup { get; set; }
        public bool FromFile(string p0) { return default; }
        public bool Contains(int p0) { return default; }
        public void Remove(int p0) { }
        public void Add(global::SuperMap.Data.Symbol p0, global::SuperMap.Data.SymbolGroup p1) { }
    }
}
