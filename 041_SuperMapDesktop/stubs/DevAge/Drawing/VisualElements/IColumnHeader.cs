// Stands in for DevAge.Drawing.VisualElements.IColumnHeader (DevAge library not available): a header background of a column.
namespace DevAge.Drawing.VisualElements
{
    internal interface IColumnHeader : IHeader
    {
    }
}
