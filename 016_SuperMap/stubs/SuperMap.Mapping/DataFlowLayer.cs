// Stand-in for the members of SuperMap.Mapping.DataFlowLayer that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class DataFlowLayer
    {
        internal DataFlowLayer(global::UGC.UGDynamicLayer* pUGDynamicLayer) : base(pUGDynamicLayer)
        {
        }

        internal void DisposeInternal() { }
    }
}
