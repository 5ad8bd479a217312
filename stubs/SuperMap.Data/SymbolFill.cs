// Stand-in for the engine's SuperMap.Data.SymbolFill: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolFill : Symbol
    {
        public int Count { get; set; }
    }
}
