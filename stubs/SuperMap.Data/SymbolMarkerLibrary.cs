// Stand-in for the engine's SuperMap.Data.SymbolMarkerLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarkerLibrary : SymbolLibrary
    {
        public global::SuperMap.Data.Symbol FindSymbol(int p0) { return default; }
    }
}
