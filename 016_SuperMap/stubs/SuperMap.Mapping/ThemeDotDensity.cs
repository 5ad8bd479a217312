// Stand-in for the members of SuperMap.Mapping.ThemeDotDensity that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeDotDensity
    {
        // Builds the theme's dot style over the native theme's (slot 3 of its block, see UGThemeDotDensity).
        private void InitializeManagedFiled()
        {
            this.m_style = NativeObject.Style(m_pUGTheme, 3);
        }
        internal void ReleaseResources() { }
        public string DotExpression { get; set; }
        // A new theme has a native dot density theme of its own, which knows its type.
        public ThemeDotDensity() : this((global::UGC.UGThemeDotDensity*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.DotDensity; }
        public ThemeDotDensity(global::SuperMap.Mapping.ThemeDotDensity p0) : this() { CopySettings(p0); }
    }
}
