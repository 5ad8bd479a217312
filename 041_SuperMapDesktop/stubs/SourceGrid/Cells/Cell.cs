// Stands in for SourceGrid.Cells.Cell (grid library not available): a cell that holds its own value, placed in a Grid.
using System;

namespace SourceGrid.Cells
{
    internal class Cell : Virtual.CellVirtual, ICell
    {
        private Grid m_grid;
        private Position m_position = Position.Empty;

        public Cell()
            : this(null)
        {
        }

        public Cell(object value)
            : base(value == null ? null : value.GetType())
        {
            Model.AddModel(new Models.ValueModel(value));
        }

        public Cell(object value, Type valueType)
            : base(valueType)
        {
            Model.AddModel(new Models.ValueModel(value));
        }

        public Grid Grid { get { return m_grid; } }

        public Range Range { get { return m_position.IsEmpty() ? Range.Empty : new Range(m_position); } }

        internal void BindToGrid(Grid grid, Position position)
        {
            m_grid = grid;
            m_position = position;
        }
    }
}
