// Stands in for DevAge.Drawing.BorderLine (DevAge library not available): one side of a border, its colour and width.
using System.Drawing;

namespace DevAge.Drawing
{
    internal struct BorderLine
    {
        public Color Color;
        public int Width;

        public BorderLine(Color color, int width)
        {
            Color = color;
            Width = width;
        }

        public BorderLine(Color color)
            : this(color, 1)
        {
        }
    }
}
