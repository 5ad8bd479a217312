// Stands in for SourceGrid.Cells.Cell (grid library not available): a cell that holds its own value.
using System;

namespace SourceGrid.Cells
{
    internal class Cell : Virtual.CellVirtual
    {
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
    }
}
