// Stands in for SourceGrid.Grid (grid library not available): a grid that holds its own cells, one per position.
using System.Collections.Generic;

namespace SourceGrid
{
    internal class Grid : GridVirtual
    {
        private readonly Dictionary<Position, Cells.Cell> m_cells = new Dictionary<Position, Cells.Cell>();

        public new GridRows Rows { get { return (GridRows)base.Rows; } }
        public new ColumnInfoCollection Columns { get { return (ColumnInfoCollection)base.Columns; } }

        protected override RowsBase CreateRowsObject()
        {
            return new GridRows(this);
        }

        protected override ColumnsBase CreateColumnsObject()
        {
            return new ColumnInfoCollection(this);
        }

        /// <summary>Sets the number of rows and columns; cells outside the new size are dropped.</summary>
        public void Redim(int rows, int columns)
        {
            Rows.SetCount(rows);
            while (Columns.Count > columns)
                Columns.RemoveAt(Columns.Count - 1);
            while (Columns.Count < columns)
                Columns.Add(new ColumnInfo(this));
            foreach (Position position in new List<Position>(m_cells.Keys))
                if (position.Row >= rows || position.Column >= columns)
                    m_cells.Remove(position);
        }

        public Cells.Cell this[int row, int column]
        {
            get
            {
                Cells.Cell cell;
                return m_cells.TryGetValue(new Position(row, column), out cell) ? cell : null;
            }
            set
            {
                Position position = new Position(row, column);
                Cells.Cell old;
                if (m_cells.TryGetValue(position, out old))
                    old.BindToGrid(null, Position.Empty);
                if (value == null)
                    m_cells.Remove(position);
                else
                {
                    value.BindToGrid(this, position);
                    m_cells[position] = value;
                }
                InvalidateCell(position);
            }
        }

        public override Cells.ICellVirtual GetCell(int p_iRow, int p_iCol)
        {
            return this[p_iRow, p_iCol];
        }
    }
}
