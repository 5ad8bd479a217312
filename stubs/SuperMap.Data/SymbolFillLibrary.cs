// Stand-in for the engine's SuperMap.Data.SymbolFillLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolFillLibrary : SymbolLibrary
    {
        public global::SuperMap.Data.Symbol FindSymbol(int p0) { return default; }
    }
}
