// Stands in for SourceGrid.ColumnWidthType (grid library not available): whether a column keeps its width or fits its content.
namespace SourceGrid
{
    internal enum ColumnWidthType
    {
        None,
        AutoSize
    }
}
