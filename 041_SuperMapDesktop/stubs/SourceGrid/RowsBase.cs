// Stands in for SourceGrid.RowsBase (grid library not available): the rows of a grid, their count and heights.
namespace SourceGrid
{
    internal abstract class RowsBase
    {
        private readonly GridVirtual m_grid;

        protected RowsBase(GridVirtual grid)
        {
            m_grid = grid;
        }

        public GridVirtual Grid { get { return m_grid; } }

        public abstract int Count { get; }

        public abstract int GetHeight(int row);

        public abstract void SetHeight(int row, int height);

        public virtual AutoSizeMode GetAutoSizeMode(int row)
        {
            return AutoSizeMode.Default;
        }

        public int GetTop(int row)
        {
            int top = 0;
            for (int i = 0; i < row && i < Count; i++)
                top += GetHeight(i);
            return top;
        }

        public int RowAtPoint(int y)
        {
            Position position = m_grid.PositionAtPoint(new System.Drawing.Point(0, y));
            return position.Row;
        }

        public int FirstVisibleScrollableRow
        {
            get { return System.Math.Min(m_grid.FixedRows + m_grid.FirstScrollableRowOffset, Count - 1); }
        }

        public int LastVisibleScrollableRow
        {
            get
            {
                System.Collections.Generic.List<int> rows = m_grid.GetVisibleRows(false);
                return rows.Count == 0 ? -1 : rows[rows.Count - 1];
            }
        }

        public void RowsChanged()
        {
            PerformLayout();
        }

        public void PerformLayout()
        {
            OnLayout();
        }

        protected virtual void OnLayout()
        {
            m_grid.PerformGridLayout();
        }
    }
}
