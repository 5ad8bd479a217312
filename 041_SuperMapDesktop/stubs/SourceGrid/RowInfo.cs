// Stands in for SourceGrid.RowInfo (grid library not available): one row of a grid.
namespace SourceGrid
{
    internal class RowInfo
    {
        private readonly GridVirtual m_grid;
        private int m_height;

        public RowInfo(GridVirtual grid)
        {
            m_grid = grid;
            m_height = grid.DefaultHeight;
        }

        public GridVirtual Grid { get { return m_grid; } }

        public int Height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        public object Tag { get; set; }
    }
}
