// Stand-in for the members of SuperMap.Mapping.LabelMatrixImageCell that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LabelMatrixImageCell
    {
        internal void DisposeUnmanagedObject() { }
        // The field that holds each label's image path.
        public string PathField { get; set; }
    }
}
