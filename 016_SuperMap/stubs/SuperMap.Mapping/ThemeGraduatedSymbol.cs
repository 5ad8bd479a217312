// Stand-in for the members of SuperMap.Mapping.ThemeGraduatedSymbol that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraduatedSymbol
    {
        internal void InitializeManagedFields() { }
        internal void InternalDisposeImpl() { }
        public string Expression { get; set; }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public bool IsFlowEnabled { get; set; }
    }
}
