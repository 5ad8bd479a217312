// Stands in for SourceGrid.ColumnInfo (grid library not available): one column of a grid with its width and visibility.
namespace SourceGrid
{
    internal class ColumnInfo
    {
        private readonly GridVirtual m_grid;
        private int m_width;
        private bool m_visible = true;
        private AutoSizeMode m_autoSizeMode = AutoSizeMode.Default;

        public ColumnInfo(GridVirtual grid)
        {
            m_grid = grid;
            m_width = grid.DefaultWidth;
        }

        public GridVirtual Grid { get { return m_grid; } }

        public int Index
        {
            get
            {
                ColumnInfoCollection columns = m_grid.Columns as ColumnInfoCollection;
                return columns == null ? -1 : columns.IndexOf(this);
            }
        }

        public int Width
        {
            get { return m_width; }
            set
            {
                if (value < 0)
                    value = 0;
                if (m_width != value)
                {
                    m_width = value;
                    m_grid.PerformGridLayout();
                }
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                if (m_visible != value)
                {
                    m_visible = value;
                    m_grid.PerformGridLayout();
                }
            }
        }

        public AutoSizeMode AutoSizeMode
        {
            get { return m_autoSizeMode; }
            set { m_autoSizeMode = value; }
        }

        public object Tag { get; set; }
    }
}
