// Stand-in for the members of SuperMap.Mapping.ThemeGraphItem that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraphItem
    {
        public void InitializeManagedFields(bool p0) { }
        public void InternalDisposeImpl() { }
        public string Caption { get; set; }
        public string GraphExpression { get; set; }
        internal void SetugcHandle(object p0) { }
    }
}
