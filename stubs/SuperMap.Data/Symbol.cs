// Stand-in for the engine's SuperMap.Data.Symbol: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Symbol
    {
        public SymbolType Type { get; set; }
        public int ID { get; set; }
    }
}
