// Stand-in for the engine's SuperMap.Data.SymbolLine: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLine : Symbol
    {
        private readonly System.Collections.Generic.Dictionary<DecorationPositionType, SymbolLineDecoration> m_decorations = new System.Collections.Generic.Dictionary<DecorationPositionType, SymbolLineDecoration>();
        public int Count { get; set; }
        public SymbolLineDecoration GetDecoration(DecorationPositionType position)
        {
            SymbolLineDecoration decoration;
            return m_decorations.TryGetValue(position, out decoration) ? decoration : null;
        }
        public void SetDecoration(DecorationPositionType position, SymbolLineDecoration decoration) { m_decorations[position] = decoration; }
    }
}
