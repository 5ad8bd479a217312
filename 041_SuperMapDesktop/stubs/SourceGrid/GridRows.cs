// Stands in for SourceGrid.GridRows (grid library not available): the rows of a Grid, a count and one height for all.
namespace SourceGrid
{
    internal class GridRows : RowsSimpleBase
    {
        private int m_count;

        public GridRows(Grid grid)
            : base(grid)
        {
        }

        public override int Count { get { return m_count; } }

        internal void SetCount(int count)
        {
            m_count = count;
            PerformLayout();
        }
    }
}
