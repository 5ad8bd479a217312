// Stand-in for the engine's SuperMap.Data.SymbolLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLibrary
    {
        public string GetLibPath() { return default; }
        public global::SuperMap.Data.SymbolGroup RootGroup { get; set; }
        public bool FromFile(string p0) { return default; }
    }
}
