// Stand-in for the engine's SuperMap.Data.SymbolFillLibrary: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolFillLibrary : SymbolLibrary
    {
        public new global::SuperMap.Data.Symbol FindSymbol(int p0) { return base.FindSymbol(p0); }
        private readonly SymbolMarkerLibrary m_inlineMarkerLib = new SymbolMarkerLibrary();
        public SymbolMarkerLibrary InlineMarkerLib { get { return m_inlineMarkerLib; } }
        // Dropping unused inline markers needs the engine's view of which symbols use them: the stand-in keeps them all.
        public void ContractInlineMarkerLib() { }
    }
}
