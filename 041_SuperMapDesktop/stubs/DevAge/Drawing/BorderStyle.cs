// Stands in for DevAge.Drawing.BorderStyle (DevAge library not available): border look of a DevAge control.
namespace DevAge.Drawing
{
    internal enum BorderStyle
    {
        None,
        System
    }
}
