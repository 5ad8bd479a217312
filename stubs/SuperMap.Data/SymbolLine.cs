// Stand-in for the engine's SuperMap.Data.SymbolLine: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolLine : Symbol
    {
        private readonly System.Collections.Generic.Dictionary<DecorationPositionType, SymbolLineDecoration> m_decorations = new System.Collections.Generic.Dictionary<DecorationPositionType, SymbolLineDecoration>();
        public int Count { get { return m_items.Count; } }
        public SymbolLineDecoration GetDecoration(DecorationPositionType position)
        {
            SymbolLineDecoration decoration;
            return m_decorations.TryGetValue(position, out decoration) ? decoration : null;
        }
        public void SetDecoration(DecorationPositionType position, SymbolLineDecoration decoration) { m_decorations[position] = decoration; }
        // The items the line is made of; the engine reads them from the library file, the stand-in holds none.
        private readonly System.Collections.Generic.List<SymbolLineBase> m_items = new System.Collections.Generic.List<SymbolLineBase>();
        public SymbolLineBase this[int index] { get { return m_items[index]; } }
            public global::System.Drawing.Bitmap GetThumbnail() { return new global::System.Drawing.Bitmap(1, 1); }
}
}
