// Stand-in for the members of SuperMap.Mapping.LabelMatrix that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LabelMatrix
    {
        internal void DisposeUnmanagedObject() { }
        // A new matrix has a native table of its own, which holds its column and row counts (Module1.bqgi, bqgh); its cells are empty.
        public LabelMatrix(int p0, int p1) : this((global::UGC.UGThemeLabelTable*)NativeObject.New(), null) { m_isDisposable = true; SetSize(p0, p1); }
        // Gives the table the new counts, keeping the cells that still fit.
        public void SetSize(int p0, int p1)
        {
            object[,] cells = new object[p0, p1];
            for (int i = 0; i < Math.Min(p0, m_cells.GetLength(0)); i++) for (int j = 0; j < Math.Min(p1, m_cells.GetLength(1)); j++) cells[i, j] = m_cells[i, j];
            *(int*)m_themeLabelTable = p0;
            *((int*)m_themeLabelTable + 1) = p1;
            m_cells = cells;
        }
    }
}
