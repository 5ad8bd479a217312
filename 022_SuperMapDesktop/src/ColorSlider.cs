using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The slider that HSLColorSlider derives from: a bar shaded from Color1 to Color2 with a marker at Percent
    /// (a fraction, 0 to 1, from the bar's left or bottom end). A press or drag on it sets the percent from the
    /// point (SetPercent(PointF), in client coordinates); SetPercent(float) takes a value from 0 to 100.
    /// </summary>
    internal class ColorSlider : Control
    {
        private const float BarMargin = 6;
        private Color m_color1 = Color.Black;
        private Color m_color2 = Color.White;
        private float m_percent;
        private Orientation m_orientation = Orientation.Horizontal;

        public ColorSlider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color Color1
        {
            get { return m_color1; }
            set { m_color1 = value; Invalidate(); }
        }

        public Color Color2
        {
            get { return m_color2; }
            set { m_color2 = value; Invalidate(); }
        }

        public float Percent
        {
            get { return m_percent; }
            set { m_percent = System.Math.Max(0, System.Math.Min(1, value)); Invalidate(); }
        }

        public Orientation Orientation
        {
            get { return m_orientation; }
            set { m_orientation = value; Invalidate(); }
        }

        public RectangleF ClientRectangleF
        {
            get { return ClientRectangle; }
        }

        /// <summary>The bar: the client rectangle less a margin at each end for the marker.</summary>
        public RectangleF BarRectangle
        {
            get
            {
                RectangleF rect = ClientRectangleF;
                if (m_orientation == Orientation.Horizontal)
                {
                    rect.Inflate(-BarMargin, 0);
                }
                else
                {
                    rect.Inflate(0, -BarMargin);
                }
                return rect;
            }
        }

        /// <summary>The fraction of the bar at a point given relative to the bar's corner, held to 0..1; vertical bars count from the bottom.</summary>
        protected static float GetPercentSet(RectangleF bar, Orientation orientation, PointF point)
        {
            float percent = orientation == Orientation.Horizontal
                ? (bar.Width > 0 ? point.X / bar.Width : 0)
                : (bar.Height > 0 ? (bar.Height - point.Y) / bar.Height : 0);
            return System.Math.Max(0, System.Math.Min(1, percent));
        }

        protected virtual void SetPercent(PointF mousepoint)
        {
            RectangleF bar = BarRectangle;
            Percent = GetPercentSet(bar, m_orientation, new PointF(mousepoint.X - bar.X, mousepoint.Y - bar.Y));
        }

        protected virtual void SetPercent(float percent)
        {
            Percent = percent / 100;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                SetPercent(new PointF(e.X, e.Y));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                SetPercent(new PointF(e.X, e.Y));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF bar = BarRectangle;
            if (bar.Width <= 0 || bar.Height <= 0)
            {
                return;
            }
            bool horizontal = m_orientation == Orientation.Horizontal;
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, horizontal ? m_color1 : m_color2, horizontal ? m_color2 : m_color1, horizontal ? 0f : 90f))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            using (Pen pen = new Pen(ForeColor, 2))
            {
                if (horizontal)
                {
                    float x = bar.X + m_percent * bar.Width;
                    e.Graphics.DrawLine(pen, x, bar.Top, x, bar.Bottom);
                }
                else
                {
                    float y = bar.Bottom - m_percent * bar.Height;
                    e.Graphics.DrawLine(pen, bar.Left, y, bar.Right, y);
                }
            }
        }
    }
}
