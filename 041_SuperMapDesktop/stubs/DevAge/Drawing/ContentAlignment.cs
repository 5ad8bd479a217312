// Stands in for DevAge.Drawing.ContentAlignment (DevAge library not available): where content sits in an area.
namespace DevAge.Drawing
{
    internal enum ContentAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }
}
