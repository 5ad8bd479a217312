/*
 * Holds a row's index together with its cell infos for the IRowInfo interface. Both are fixed when
 * the row info is created.
 */
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
    internal class SuperTabularRowInfo : IRowInfo
    {
        private int m_rowIndex;
        private List<ICellInfo> m_cells;

        public SuperTabularRowInfo(int rowIndex, ICellInfo[] cells)
        {
            m_rowIndex = rowIndex;
            // The cell list starts with the given cells, or empty when none are given.
            m_cells = cells == null ? new List<ICellInfo>() : new List<ICellInfo>(cells);
        }

        public int RowIndex
        {
            get
            {
                return m_rowIndex;
            }
        }

        /// <summary>
        /// This returns the internal list itself, so a caller that adds or removes cells through it
        /// changes this row.
        /// </summary>
        public List<ICellInfo> Cells
        {
            get
            {
                return m_cells;
            }

        }
    }
}
