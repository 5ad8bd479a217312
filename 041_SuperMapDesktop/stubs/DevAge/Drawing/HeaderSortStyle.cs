// Stands in for DevAge.Drawing.HeaderSortStyle (DevAge library not available): sort arrow of a header.
namespace DevAge.Drawing
{
    internal enum HeaderSortStyle
    {
        None,
        Ascending,
        Descending
    }
}
