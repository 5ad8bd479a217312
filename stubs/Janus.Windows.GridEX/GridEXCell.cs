// Stand-in for Janus.Windows.GridEX.GridEXCell: one cell of a grid row.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{

    public class GridEXCell
    {
        private readonly DataGridViewCell m_cell;

        internal GridEXCell(DataGridViewCell cell)
        {
            m_cell = cell;
        }

        public object Value
        {
            get { return m_cell.Value; }
            set { m_cell.Value = value; }
        }
    }
}
