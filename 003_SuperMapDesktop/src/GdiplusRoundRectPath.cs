using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop.Drawing
{
    /// <summary>
    /// The outline of a progress bar: a rectangle with rounded corners, or a plain one when sharp.
    /// </summary>
    internal class GdiplusRoundRectPath
    {
        public GraphicsPath GetPath(Rectangle rect, bool isSharpRect)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = System.Math.Min(rect.Height, rect.Width);
            if (isSharpRect || diameter <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, 90);
            path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(rect.X, rect.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
