// Stand-in for the engine's SuperMap.Data.SymbolMarkerLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarkerLibrary : SymbolLibrary
    {
        public new global::SuperMap.Data.Symbol FindSymbol(int p0) { return base.FindSymbol(p0); }
        // The smallest ID above nine that no symbol of the library holds.
        public int GetAvailableIDGreaterThanNine()
        {
            int id = 10;
            while (FindSymbol(id) != null) id++;
            return id;
        }
        // Adds the symbol to the root group, under a free ID when its own is taken; answers the ID it holds.
        public int Add(Symbol symbol)
        {
            if (RootGroup == null) RootGroup = new SymbolGroup { Library = this };
            if (FindSymbol(symbol.ID) != null) symbol.ID = GetAvailableIDGreaterThanNine();
            symbol.Library = this;
            RootGroup.AddSymbol(symbol);
            return symbol.ID;
        }
    }
}
