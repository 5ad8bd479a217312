// Stands in for DevAge.Drawing.VisualElements.IColumnHeader (DevAge library not available): a header background of a column with its sort arrow.
namespace DevAge.Drawing.VisualElements
{
    internal interface IColumnHeader : IHeader
    {
        HeaderSortStyle SortStyle { get; set; }
    }
}
