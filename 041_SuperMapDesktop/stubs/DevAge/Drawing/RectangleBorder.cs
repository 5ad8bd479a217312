// Stands in for DevAge.Drawing.RectangleBorder (DevAge library not available): the four border lines of a cell; draws them and says which part a point is on.
using System.Drawing;

namespace DevAge.Drawing
{
    internal struct RectangleBorder
    {
        public static readonly RectangleBorder NoBorder = new RectangleBorder(new BorderLine(Color.Empty, 0));

        public BorderLine Top;
        public BorderLine Bottom;
        public BorderLine Left;
        public BorderLine Right;

        public RectangleBorder(BorderLine all)
            : this(all, all)
        {
        }

        public RectangleBorder(BorderLine topBottom, BorderLine leftRight)
            : this(topBottom, topBottom, leftRight, leftRight)
        {
        }

        public RectangleBorder(BorderLine top, BorderLine bottom, BorderLine left, BorderLine right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }

        public RectanglePartType GetPointPartType(RectangleF area, PointF point)
        {
            float distance;
            return GetPointPartType(area, point, out distance);
        }

        public RectanglePartType GetPointPartType(RectangleF area, PointF point, out float distanceFromBorder)
        {
            distanceFromBorder = 0;
            if (!area.Contains(point))
                return RectanglePartType.None;
            float fromRight = area.Right - point.X;
            float fromBottom = area.Bottom - point.Y;
            if (fromRight <= Right.Width && fromBottom <= Bottom.Width)
            {
                distanceFromBorder = System.Math.Min(fromRight, fromBottom);
                return RectanglePartType.RightBottom;
            }
            if (fromRight <= Right.Width)
            {
                distanceFromBorder = fromRight;
                return RectanglePartType.RightBorder;
            }
            if (fromBottom <= Bottom.Width)
            {
                distanceFromBorder = fromBottom;
                return RectanglePartType.BottomBorder;
            }
            if (point.X - area.Left <= Left.Width)
            {
                distanceFromBorder = point.X - area.Left;
                return RectanglePartType.LeftBorder;
            }
            if (point.Y - area.Top <= Top.Width)
            {
                distanceFromBorder = point.Y - area.Top;
                return RectanglePartType.TopBorder;
            }
            return RectanglePartType.ContentArea;
        }

        public RectangleF GetContentRectangle(RectangleF area)
        {
            return new RectangleF(area.X + Left.Width, area.Y + Top.Width,
                System.Math.Max(0, area.Width - Left.Width - Right.Width), System.Math.Max(0, area.Height - Top.Width - Bottom.Width));
        }

        public void Draw(GraphicsCache graphics, RectangleF area)
        {
            DrawLine(graphics, Top, area.Left, area.Top + Top.Width / 2f, area.Right, area.Top + Top.Width / 2f);
            DrawLine(graphics, Bottom, area.Left, area.Bottom - Bottom.Width / 2f, area.Right, area.Bottom - Bottom.Width / 2f);
            DrawLine(graphics, Left, area.Left + Left.Width / 2f, area.Top, area.Left + Left.Width / 2f, area.Bottom);
            DrawLine(graphics, Right, area.Right - Right.Width / 2f, area.Top, area.Right - Right.Width / 2f, area.Bottom);
        }

        private static void DrawLine(GraphicsCache graphics, BorderLine line, float x1, float y1, float x2, float y2)
        {
            if (line.Width <= 0 || line.Color.A == 0)
                return;
            graphics.Graphics.DrawLine(graphics.PensCache.GetPen(line.Color, line.Width, System.Drawing.Drawing2D.DashStyle.Solid), x1, y1, x2, y2);
        }
    }
}
