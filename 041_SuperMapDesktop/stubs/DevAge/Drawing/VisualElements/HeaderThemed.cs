// Stands in for DevAge.Drawing.VisualElements.HeaderThemed (DevAge library not available): a header background drawn as a raised button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class HeaderThemed : BackgroundBase, IHeader
    {
        private ControlDrawStyle m_style = ControlDrawStyle.Normal;

        public HeaderThemed()
        {
        }

        public HeaderThemed(HeaderThemed other)
            : base(other)
        {
            m_style = other.m_style;
        }

        public ControlDrawStyle Style
        {
            get { return m_style; }
            set { m_style = value; }
        }

        public override object Clone()
        {
            return new HeaderThemed(this);
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            Rectangle rect = Rectangle.Round(area);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            Color back = m_style == ControlDrawStyle.Hot ? SystemColors.ControlLight : SystemColors.Control;
            graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(back), rect);
            ControlPaint.DrawBorder3D(graphics.Graphics, rect, m_style == ControlDrawStyle.Pressed ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
        }

        public override RectangleF GetBackgroundContentRectangle(MeasureHelper measure, RectangleF backGroundArea)
        {
            return RectangleF.Inflate(backGroundArea, -2, -2);
        }

        public override SizeF GetBackgroundExtent(MeasureHelper measure, SizeF contentSize)
        {
            return new SizeF(contentSize.Width + 4, contentSize.Height + 4);
        }
    }
}
