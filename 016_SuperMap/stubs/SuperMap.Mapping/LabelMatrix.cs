// Stand-in for the members of SuperMap.Mapping.LabelMatrix that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LabelMatrix
    {
        internal void DisposeUnmanagedObject() { }
        public LabelMatrix(int p0, int p1) { }
        public void SetSize(int p0, int p1) { }
    }
}
