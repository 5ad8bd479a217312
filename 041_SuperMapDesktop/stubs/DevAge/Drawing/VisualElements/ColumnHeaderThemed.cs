// Stands in for DevAge.Drawing.VisualElements.ColumnHeaderThemed (DevAge library not available): the header background of a column, with its sort arrow.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class ColumnHeaderThemed : HeaderThemed, IColumnHeader
    {
        private readonly SortIndicatorThemed m_sortIndicator = new SortIndicatorThemed();

        public ColumnHeaderThemed()
        {
        }

        public ColumnHeaderThemed(ColumnHeaderThemed other)
            : base(other)
        {
            m_sortIndicator.SortStyle = other.SortStyle;
        }

        public HeaderSortStyle SortStyle
        {
            get { return m_sortIndicator.SortStyle; }
            set { m_sortIndicator.SortStyle = value; }
        }

        public override object Clone()
        {
            return new ColumnHeaderThemed(this);
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            base.OnDraw(graphics, area);
            if (SortStyle == HeaderSortStyle.None)
                return;
            using (MeasureHelper measure = new MeasureHelper(graphics))
            {
                SizeF size = m_sortIndicator.Measure(measure, area.Size);
                m_sortIndicator.Draw(graphics, Utilities.CalculateContentRectangle(ContentAlignment.MiddleRight, RectangleF.Inflate(area, -2, 0), size));
            }
        }
    }
}
