// Stand-in for the members of SuperMap.Mapping.ThemeGraduatedSymbol that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraduatedSymbol
    {
        // Builds the theme's styles.
        private void InitializeManagedFields()
        {
            this.m_leaderLineStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_negativeStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_zeroStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_positiveStyle = GeoStyle.CreateObjectsManagedInstance();
        }
        internal void InternalDisposeImpl() { }
        public string Expression { get; set; }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public bool IsFlowEnabled { get; set; }
        public ThemeGraduatedSymbol() { }
        public ThemeGraduatedSymbol(global::SuperMap.Mapping.ThemeGraduatedSymbol p0) { }
    }
}
