// Stand-in for the members of SuperMap.Mapping.LabelMatrixSymbolCell that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LabelMatrixSymbolCell
    {
        internal unsafe LabelMatrixSymbolCell(global::UGC.UGThemeLabel* p0) { }
        internal void DisposeUnmanagedObject() { }
        // The field that holds each label's symbol ID.
        public string SymbolIDField { get; set; }
    }
}
