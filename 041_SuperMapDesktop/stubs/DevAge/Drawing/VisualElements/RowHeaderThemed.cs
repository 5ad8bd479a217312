// Stands in for DevAge.Drawing.VisualElements.RowHeaderThemed (DevAge library not available): the header background of a row, drawn like a header.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class RowHeaderThemed : RowHeaderBase
    {
        private readonly HeaderThemed m_look = new HeaderThemed();

        public RowHeaderThemed()
        {
        }

        public RowHeaderThemed(RowHeaderThemed other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new RowHeaderThemed(this);
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            m_look.Style = Style;
            m_look.Draw(graphics, area);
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
