/*
 * Pair of row and column indexes, fixed by the constructor and exposed read-only. No range check
 * is made, so negative values are kept as given.
 */
using SourceGrid.Cells;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// SuperCell的位置结构体
    /// </summary>
    internal class CellPosition
    {
        private int m_rowIndex;
        private int m_columnIndex;

        public CellPosition(int rowIndex, int columnIndex)
        {
            this.m_rowIndex = rowIndex;
            this.m_columnIndex = columnIndex;
        }

        public int RowIndex
        {
            get
            {
                return m_rowIndex;
            }
        }

        public int ColumnIndex
        {
            get
            {
                return m_columnIndex;
            }
        }
    }
}
