// Stand-in for the members of SuperMap.Layout.RulerLines that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    unsafe partial class RulerLines
    {
        public void Add(global::SuperMap.Layout.RulerLine p0) { }
    }
}
