using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Describes a table row by its index and its list of cell information.
    /// </summary>
    internal class SuperTabularRowInfo : IRowInfo
    {
        private int m_rowIndex;
        private List<ICellInfo> m_cells;

        public SuperTabularRowInfo(int rowIndex, ICellInfo[] cells)
        {
            m_rowIndex = rowIndex;
            // The cell list always starts empty.
            m_cells = new List<ICellInfo>();
        }

        public int RowIndex
        {
            get
            {
                return m_rowIndex;
            }
        }

        public List<ICellInfo> Cells
        {
            get
            {
                return m_cells;
            }

        }
    }
}
