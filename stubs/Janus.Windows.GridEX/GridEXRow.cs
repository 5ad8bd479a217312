// Stand-in for Janus.Windows.GridEX.GridEXRow: one row of a grid: its cells, its position and its check mark.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{

    public class GridEXRow
    {
        private readonly GridEX m_grid;
        private readonly DataGridViewRow m_row;

        internal GridEXRow(GridEX grid, DataGridViewRow row)
        {
            m_grid = grid;
            m_row = row;
            Cells = new GridEXCellCollection(grid, row);
        }

        public GridEXCellCollection Cells { get; private set; }

        public int RowIndex
        {
            get { return m_row.Index; }
        }

        public RowCheckState CheckState
        {
            get { return true.Equals(m_row.Cells[GridEX.CheckColumnName].Value) ? RowCheckState.Checked : RowCheckState.Unchecked; }
            set { m_row.Cells[GridEX.CheckColumnName].Value = value == RowCheckState.Checked; }
        }

        public void BeginEdit()
        {
            m_grid.SuspendLayout();
        }

        public void EndEdit()
        {
            m_grid.ResumeLayout();
        }
    }
}
