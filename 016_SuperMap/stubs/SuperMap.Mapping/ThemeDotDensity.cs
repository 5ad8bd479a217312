// Stand-in for the members of SuperMap.Mapping.ThemeDotDensity that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeDotDensity
    {
        internal void InitializeManagedFiled() { }
        internal void ReleaseResources() { }
        public string DotExpression { get; set; }
    }
}
