// Stands in for DevAge.Drawing.Utilities (DevAge library not available): tells which side an alignment names and places a size in an area by it.
using System.Drawing;

namespace DevAge.Drawing
{
    internal static class Utilities
    {
        public static bool IsLeft(ContentAlignment a)
        {
            return a == ContentAlignment.TopLeft || a == ContentAlignment.MiddleLeft || a == ContentAlignment.BottomLeft;
        }

        public static bool IsRight(ContentAlignment a)
        {
            return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight;
        }

        public static bool IsTop(ContentAlignment a)
        {
            return a == ContentAlignment.TopLeft || a == ContentAlignment.TopCenter || a == ContentAlignment.TopRight;
        }

        public static bool IsBottom(ContentAlignment a)
        {
            return a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight;
        }

        public static RectangleF CalculateContentRectangle(ContentAlignment a, RectangleF area, SizeF size)
        {
            float x = IsLeft(a) ? area.X : IsRight(a) ? area.Right - size.Width : area.X + (area.Width - size.Width) / 2;
            float y = IsTop(a) ? area.Y : IsBottom(a) ? area.Bottom - size.Height : area.Y + (area.Height - size.Height) / 2;
            return new RectangleF(x, y, size.Width, size.Height);
        }
    }
}
