// Stand-in for the members of SuperMap.Mapping.ThemeGraduatedSymbol that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraduatedSymbol
    {
        // Builds the theme's styles over the native theme's (slots 3 to 6 of its block, see UGThemeGraduatedSymbol).
        private void InitializeManagedFields()
        {
            this.m_leaderLineStyle = NativeObject.Style(m_pUGTheme, 3);
            this.m_negativeStyle = NativeObject.Style(m_pUGTheme, 4);
            this.m_zeroStyle = NativeObject.Style(m_pUGTheme, 5);
            this.m_positiveStyle = NativeObject.Style(m_pUGTheme, 6);
        }
        internal void InternalDisposeImpl() { }
        public string Expression { get; set; }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public bool IsFlowEnabled { get; set; }
        // A new theme has a native graduated symbol theme of its own, which knows its type.
        public ThemeGraduatedSymbol() : this((global::UGC.UGThemeGraduatedSymbol*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.GraduatedSymbol; }
        public ThemeGraduatedSymbol(global::SuperMap.Mapping.ThemeGraduatedSymbol p0) : this() { CopySettings(p0); }
    }
}
