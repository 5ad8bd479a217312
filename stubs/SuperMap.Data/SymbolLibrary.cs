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
    }
}
