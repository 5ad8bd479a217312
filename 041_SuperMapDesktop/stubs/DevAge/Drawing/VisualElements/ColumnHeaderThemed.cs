// Stands in for DevAge.Drawing.VisualElements.ColumnHeaderThemed (DevAge library not available): the header background of a column, drawn like a header, with its sort arrow.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class ColumnHeaderThemed : ColumnHeaderBase
    {
        private readonly HeaderThemed m_look = new HeaderThemed();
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
            m_look.Style = Style;
            m_look.Draw(graphics, area);
            if (SortStyle == HeaderSortStyle.None)
                return;
            using (MeasureHelper measure = new MeasureHelper(graphics))
            {
                SizeF size = m_sortIndicator.Measure(measure, area.Size);
                m_sortIndicator.Draw(graphics, Utilities.CalculateContentRectangle(ContentAlignment.MiddleRight, RectangleF.Inflate(area, -2, 0), size));
            }
        }

        public override RectangleF GetBackgroundContentRectangle(MeasureHelper measure, RectangleF backGroundArea)
        {
            return m_look.GetBackgroundContentRectangle(measure, backGroundArea);
        }

        public override SizeF GetBackgroundExtent(MeasureHelper measure, SizeF contentSize)
        {
            return m_look.GetBackgroundExtent(measure, contentSize);
        }
    }
}
