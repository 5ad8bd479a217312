// Stand-in for the engine's SuperMap.Data.SymbolFill: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolFill : Symbol
    {
        public int Count { get { return m_items.Count; } }
        // The items the fill is made of; the engine reads them from the library file, the stand-in holds none.
        private readonly System.Collections.Generic.List<SymbolFillBase> m_items = new System.Collections.Generic.List<SymbolFillBase>();
        public SymbolFillBase this[int index] { get { return m_items[index]; } }
    }
}
