// Stands in for SourceGrid.CellContext (grid library not available): a cell of a grid at a position.
using System;

namespace SourceGrid
{
    internal struct CellContext
    {
        public static readonly CellContext Empty = new CellContext(null, Position.Empty, null);

        private readonly GridVirtual m_grid;
        private readonly Position m_position;
        private readonly Cells.ICellVirtual m_cell;

        public CellContext(GridVirtual grid, Position position, Cells.ICellVirtual cell)
        {
            m_grid = grid;
            m_position = position;
            m_cell = cell;
        }

        public CellContext(GridVirtual grid, Position position)
            : this(grid, position, grid == null || position.IsEmpty() ? null : grid.GetCell(position.Row, position.Column))
        {
        }

        public GridVirtual Grid { get { return m_grid; } }
        public Position Position { get { return m_position; } }
        public Cells.ICellVirtual Cell { get { return m_cell; } }

        public Range CellRange
        {
            get { return m_grid == null ? new Range(m_position) : m_grid.PositionToCellRange(m_position); }
        }

        public bool IsEmpty()
        {
            return m_cell == null || m_position.IsEmpty();
        }

        public object Value
        {
            get
            {
                if (m_cell == null || m_cell.Model.ValueModel == null)
                    return null;
                return m_cell.Model.ValueModel.GetValue(this);
            }
            set
            {
                if (m_cell != null && m_cell.Model.ValueModel != null)
                    m_cell.Model.ValueModel.SetValue(this, value);
            }
        }

        public string DisplayText
        {
            get
            {
                object value = Value;
                if (m_cell != null && m_cell.Editor != null)
                    return m_cell.Editor.ValueToDisplayString(value);
                return value == null ? string.Empty : value.ToString();
            }
        }

        public bool IsEditing()
        {
            return m_cell != null && m_cell.Editor != null && m_cell.Editor.IsEditingCell(this);
        }

        public bool StartEdit()
        {
            if (m_cell == null || m_cell.Editor == null || !m_cell.Editor.EnableEdit)
                return false;
            return m_cell.Editor.InternalStartEdit(this);
        }

        public bool EndEdit(bool cancel)
        {
            if (m_cell == null || m_cell.Editor == null || !IsEditing())
                return true;
            return m_cell.Editor.InternalEndEdit(cancel);
        }

        public override string ToString()
        {
            return m_position.ToString();
        }
    }
}
