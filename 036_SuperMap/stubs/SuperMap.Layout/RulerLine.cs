// Stand-in for the members of SuperMap.Layout.RulerLine that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    unsafe partial class RulerLine
    {
        internal void baau() { }
        public RulerLine(global::SuperMap.Layout.RulerLine p0) { }
    }
}
