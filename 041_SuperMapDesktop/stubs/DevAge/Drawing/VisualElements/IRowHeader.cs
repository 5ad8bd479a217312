// Stands in for DevAge.Drawing.VisualElements.IRowHeader (DevAge library not available): a header background of a row.
namespace DevAge.Drawing.VisualElements
{
    internal interface IRowHeader : IHeader
    {
    }
}
