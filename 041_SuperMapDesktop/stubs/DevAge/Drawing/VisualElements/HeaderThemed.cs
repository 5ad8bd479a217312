// Stands in for DevAge.Drawing.VisualElements.HeaderThemed (DevAge library not available): a header background drawn as a raised button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class HeaderThemed : HeaderBase
    {
        public HeaderThemed()
        {
        }

        public HeaderThemed(HeaderThemed other)
            : base(other)
        {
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
            Color back = Style == ControlDrawStyle.Hot ? SystemColors.ControlLight : SystemColors.Control;
            graphics.Graphics.FillRectangle(graphics.BrushsCache.GetBrush(back), rect);
            ControlPaint.DrawBorder3D(graphics.Graphics, rect, Style == ControlDrawStyle.Pressed ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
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
