// Stands in for DevAge.Drawing.RectanglePartType (DevAge library not available): which part of a bordered rectangle a point is on.
namespace DevAge.Drawing
{
    internal enum RectanglePartType
    {
        None,
        ContentArea,
        LeftBorder,
        TopBorder,
        RightBorder,
        BottomBorder,
        RightBottom
    }
}
