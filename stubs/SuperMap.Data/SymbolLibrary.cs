// Stand-in for the engine's SuperMap.Data.SymbolLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLibrary
    {
        public string GetLibPath() { return default; }
        // A library starts with its root group, empty.
        public SymbolLibrary() { RootGroup = new SymbolGroup { Library = this }; }
        public global::SuperMap.Data.SymbolGroup RootGroup { get; set; }
        public bool FromFile(string p0) { return default; }
        public bool Contains(int p0) { return default; }
        public void Remove(int p0) { }
        public int Add(global::SuperMap.Data.Symbol p0, global::SuperMap.Data.SymbolGroup p1) { return AddTo(p0, p1); }
        public void Clear()
        {
            if (RootGroup != null) RootGroup.ClearSymbols();
        }
        // The symbol with the ID, searched through the root group and its child groups.
        public Symbol FindSymbol(int symbolID)
        {
            SymbolGroup group = FindGroup(symbolID);
            return group == null ? null : group[group.IndexOf(symbolID)];
        }
        // The group that holds the symbol with the ID.
        public SymbolGroup FindGroup(int symbolID) { return FindGroup(RootGroup, symbolID); }
        private static SymbolGroup FindGroup(SymbolGroup group, int symbolID)
        {
            if (group == null) return null;
            if (group.IndexOf(symbolID) >= 0) return group;
            if (group.ChildGroups != null)
                for (int i = 0; i < group.ChildGroups.Count; i++)
                {
                    SymbolGroup found = FindGroup(group.ChildGroups[i], symbolID);
                    if (found != null) return found;
                }
            return null;
        }
        public bool MoveTo(int symbolID, SymbolGroup destination)
        {
            SymbolGroup source = FindGroup(symbolID);
            if (source == null || destination == null) return false;
            Symbol symbol = source[source.IndexOf(symbolID)];
            source.RemoveSymbol(symbolID);
            destination.AddSymbol(symbol);
            return true;
        }
        // Writing a library file needs the engine: the stand-in writes none.
        public bool ToFile(string fileName) { return false; }
        // Adds the symbol to the root group; answers the ID it holds.
        public int Add(Symbol symbol) { return AddTo(symbol, null); }
        // Adds the symbol to the group (the root group when none is given), under a free ID when its own is taken or unset.
        private int AddTo(Symbol symbol, SymbolGroup group)
        {
            if (symbol == null) throw new ArgumentNullException("symbol");
            if (RootGroup == null) RootGroup = new SymbolGroup { Library = this };
            if (group == null) group = RootGroup;
            if (symbol.ID <= 0 || FindSymbol(symbol.ID) != null)
            {
                int id = 1;
                while (FindSymbol(id) != null) id++;
                symbol.ID = id;
            }
            symbol.Library = this;
            group.AddSymbol(symbol);
            return symbol.ID;
        }
    }
}
