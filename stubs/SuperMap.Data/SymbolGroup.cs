// Stand-in for the engine's SuperMap.Data.SymbolGroup: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolGroup
    {
        public string Name { get; set; }
        public SymbolGroups ChildGroups { get; set; } = new SymbolGroups();
        public int Count { get { return m_symbols.Count; } }
        public SymbolLibrary Library { get; set; }
        public Symbol this[int index] { get { return m_symbols[index]; } }
        private readonly System.Collections.Generic.List<Symbol> m_symbols = new System.Collections.Generic.List<Symbol>();
        public SymbolGroup Parent { get; set; }
        public int IndexOf(int symbolID) { return m_symbols.FindIndex(s => s.ID == symbolID); }
        internal void AddSymbol(Symbol symbol) { m_symbols.Add(symbol); }
        internal bool RemoveSymbol(int symbolID) { return m_symbols.RemoveAll(s => s.ID == symbolID) > 0; }
        internal void ClearSymbols() { m_symbols.Clear(); }
    }
}
