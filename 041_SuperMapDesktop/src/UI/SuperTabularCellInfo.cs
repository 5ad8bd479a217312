/*
 * Read-only ICellInfo that holds a cell's row index, column index and value, all fixed at
 * construction.
 */
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class SuperTabularCellInfo : ICellInfo
    {
        private int m_rowIndex;
        private int m_columnIndex;
        private object m_value;

        /// <summary>
        /// Stores the arguments as given, with no range or null checks.
        /// </summary>
        public SuperTabularCellInfo(int rowIndex, int columnIndex, object value)
        {
            this.m_rowIndex = rowIndex;
            this.m_columnIndex = columnIndex;
            this.m_value = value;
        }

        public int RowIndex
        {
            get
            {
                return this.m_rowIndex;
            }
        }


        public int ColumnIndex
        {
            get
            {
                return this.m_columnIndex;
            }
        }

        public object Value
        {
            get
            {
                return this.m_value;
            }
        }
    }
}
