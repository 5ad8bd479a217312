/*
 * Carries a symbol ID as event data, set once at construction and exposed read-only.
 */
using System;

namespace SuperMap.Desktop.UI
{
    class _SymbolIDChangedEventArgs : EventArgs
    {
        int m_symbolID;

        public _SymbolIDChangedEventArgs(int symbolID)
        {
            m_symbolID = symbolID;
        }
        public int SymbolID
        {
            get { return m_symbolID; }
        }
    }
}
