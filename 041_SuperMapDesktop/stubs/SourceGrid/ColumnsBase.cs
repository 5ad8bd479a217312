// Stands in for SourceGrid.ColumnsBase (grid library not available): the columns of a grid, their count and widths.
namespace SourceGrid
{
    internal abstract class ColumnsBase
    {
        private readonly GridVirtual m_grid;

        protected ColumnsBase(GridVirtual grid)
        {
            m_grid = grid;
        }

        public GridVirtual Grid { get { return m_grid; } }

        public abstract int Count { get; }

        public abstract int GetWidth(int column);

        public abstract void SetWidth(int column, int width);

        public virtual bool IsColumnVisible(int column)
        {
            return true;
        }

        public virtual AutoSizeMode GetAutoSizeMode(int column)
        {
            return AutoSizeMode.Default;
        }

        public int GetLeft(int column)
        {
            int left = 0;
            for (int i = 0; i < column && i < Count; i++)
                if (IsColumnVisible(i))
                    left += GetWidth(i);
            return left;
        }

        public int ColumnAtPoint(int x)
        {
            Position position = m_grid.PositionAtPoint(new System.Drawing.Point(x, 0));
            return position.Column;
        }

        public int FirstVisibleScrollableColumn
        {
            get
            {
                System.Collections.Generic.List<int> columns = m_grid.GetVisibleColumns(false);
                return columns.Count == 0 ? -1 : columns[0];
            }
        }

        public int LastVisibleScrollableColumn
        {
            get
            {
                System.Collections.Generic.List<int> columns = m_grid.GetVisibleColumns(false);
                return columns.Count == 0 ? -1 : columns[columns.Count - 1];
            }
        }

        public void ColumnsChanged()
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
