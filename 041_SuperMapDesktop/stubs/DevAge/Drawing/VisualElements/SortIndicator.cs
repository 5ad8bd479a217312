// Stands in for DevAge.Drawing.VisualElements.SortIndicator (DevAge library not available): a small up or down arrow.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class SortIndicator : VisualElementBase
    {
        private HeaderSortStyle m_sortStyle = HeaderSortStyle.None;

        public SortIndicator()
        {
        }

        public SortIndicator(SortIndicator other)
            : base(other)
        {
            m_sortStyle = other.m_sortStyle;
        }

        public HeaderSortStyle SortStyle
        {
            get { return m_sortStyle; }
            set { m_sortStyle = value; }
        }

        public override object Clone()
        {
            return new SortIndicator(this);
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            if (m_sortStyle == HeaderSortStyle.None)
                return;
            float midX = area.X + area.Width / 2, top = area.Y + area.Height / 4, bottom = area.Bottom - area.Height / 4;
            PointF[] arrow = m_sortStyle == HeaderSortStyle.Ascending
                ? new PointF[] { new PointF(area.X, bottom), new PointF(area.Right, bottom), new PointF(midX, top) }
                : new PointF[] { new PointF(area.X, top), new PointF(area.Right, top), new PointF(midX, bottom) };
            graphics.Graphics.FillPolygon(graphics.BrushsCache.GetBrush(SystemColors.ControlDark), arrow);
        }

        protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            return m_sortStyle == HeaderSortStyle.None ? SizeF.Empty : new SizeF(10, 10);
        }
    }
}
