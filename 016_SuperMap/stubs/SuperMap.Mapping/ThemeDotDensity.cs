// Stand-in for the members of SuperMap.Mapping.ThemeDotDensity that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeDotDensity
    {
        // Builds the theme's dot style.
        private void InitializeManagedFiled()
        {
            this.m_style = GeoStyle.CreateObjectsManagedInstance();
        }
        internal void ReleaseResources() { }
        public string DotExpression { get; set; }
        public ThemeDotDensity() { }
        public ThemeDotDensity(global::SuperMap.Mapping.ThemeDotDensity p0) { }
    }
}
