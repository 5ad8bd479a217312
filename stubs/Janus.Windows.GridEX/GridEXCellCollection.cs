// Stand-in for Janus.Windows.GridEX.GridEXCellCollection: the cells of a grid row, found by column key; a key the grid has no column for gets a new column.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{

    public class GridEXCellCollection
    {
        private readonly GridEX m_grid;
        private readonly DataGridViewRow m_row;

        internal GridEXCellCollection(GridEX grid, DataGridViewRow row)
        {
            m_grid = grid;
            m_row = row;
        }

        public GridEXCell this[string key]
        {
            get
            {
                if (!m_grid.Columns.Contains(key))
                {
                    m_grid.Columns.Add(key, key);
                }
                return new GridEXCell(m_row.Cells[key]);
            }
        }
    }
}
