// Stand-in for the engine's SuperMap.Data.SymbolFillBase: one item of a fill symbol.
namespace SuperMap.Data
{
    public class SymbolFillBase
    {
        private SymbolFillMarker m_fillMarker = new SymbolFillMarker();
        public SymbolFillBaseType Type { get; set; }
        // The marker is handed out and taken back as a copy: a change counts once it is set again.
        public SymbolFillMarker GetFillMarker() { return new SymbolFillMarker { MarkerID = m_fillMarker.MarkerID }; }
        public void SetFillMarker(SymbolFillMarker fillMarker) { m_fillMarker = new SymbolFillMarker { MarkerID = fillMarker.MarkerID }; }
    }
}
