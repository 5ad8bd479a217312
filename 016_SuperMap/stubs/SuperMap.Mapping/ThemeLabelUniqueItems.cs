// Stand-in for the members of SuperMap.Mapping.ThemeLabelUniqueItems that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabelUniqueItems
    {
        internal bool IsDisposed { get { return m_pUGThemeLabel == null; } }
        // The native label themes' unique items, kept by the theme's address: each an item of no collection that holds its value, caption, style, offsets and visibility.
        private static readonly System.Collections.Generic.Dictionary<IntPtr, System.Collections.Generic.List<ThemeLabelUniqueItem>> s_kept = new System.Collections.Generic.Dictionary<IntPtr, System.Collections.Generic.List<ThemeLabelUniqueItem>>();
        internal static System.Collections.Generic.List<ThemeLabelUniqueItem> Kept(global::UGC.UGThemeLabel* p0)
        {
            if (!s_kept.ContainsKey((IntPtr)p0)) { s_kept[(IntPtr)p0] = new System.Collections.Generic.List<ThemeLabelUniqueItem>(); }
            return s_kept[(IntPtr)p0];
        }
        internal string GetCaption(int p0) { return Kept(m_pUGThemeLabel)[p0].Caption; }
        internal void SetCaption(int p0, string p1) { Kept(m_pUGThemeLabel)[p0].Caption = p1; }
        internal void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { Kept(m_pUGThemeLabel)[p0].Style = p1; }
        internal string GetUnique(int p0) { return Kept(m_pUGThemeLabel)[p0].Unique; }
        internal void SetUnique(int p0, string p1) { Kept(m_pUGThemeLabel)[p0].Unique = p1; }
        internal double GetOffsetX(int p0) { return Kept(m_pUGThemeLabel)[p0].OffsetX; }
        internal void SetOffsetX(int p0, double p1) { Kept(m_pUGThemeLabel)[p0].OffsetX = p1; }
        internal double GetOffsetY(int p0) { return Kept(m_pUGThemeLabel)[p0].OffsetY; }
        internal void SetOffsetY(int p0, double p1) { Kept(m_pUGThemeLabel)[p0].OffsetY = p1; }
        internal global::SuperMap.Data.TextStyle GetStyle(int p0) { return Kept(m_pUGThemeLabel)[p0].Style; }
    }
}
