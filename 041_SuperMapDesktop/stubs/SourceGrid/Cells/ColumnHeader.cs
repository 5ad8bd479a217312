// Stands in for SourceGrid.Cells.ColumnHeader (grid library not available): a column header cell showing a fixed caption.
namespace SourceGrid.Cells
{
    internal class ColumnHeader : Virtual.ColumnHeader
    {
        public ColumnHeader()
            : this(null)
        {
        }

        public ColumnHeader(object caption)
        {
            Model.AddModel(new Models.ValueModel(caption));
        }
    }
}
