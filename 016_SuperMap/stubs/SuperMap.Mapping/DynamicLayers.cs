// Stand-in for the members of SuperMap.Mapping.DynamicLayers that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class DynamicLayers
    {
        internal void ReSetItemsList() { }
    }
}
