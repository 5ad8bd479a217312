// Stand-in for the members of SuperMap.Mapping.LabelMatrixSymbolCell that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LabelMatrixSymbolCell
    {
        // Wraps a native symbol cell label and its style.
        internal unsafe LabelMatrixSymbolCell(global::UGC.UGThemeLabel* p0) { m_pThemeLabel = p0; m_style = GeoStyle.CreateObjectsManagedInstance(); }
        internal void DisposeUnmanagedObject() { }
        // A new cell has a native label of its own.
        public LabelMatrixSymbolCell() : this((global::UGC.UGThemeLabel*)NativeObject.New()) { m_isDisposable = true; }
        // The field that holds each label's symbol ID.
        public string SymbolIDField { get; set; }
    }
}
