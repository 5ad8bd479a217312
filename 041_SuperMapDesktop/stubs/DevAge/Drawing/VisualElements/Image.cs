// Stands in for DevAge.Drawing.VisualElements.Image (DevAge library not available): a picture drawn in a cell.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class Image : VisualElementBase
    {
        public Image()
        {
        }

        public Image(Image other)
            : base(other)
        {
            Value = other.Value;
        }

        public System.Drawing.Image Value { get; set; }

        public override object Clone()
        {
            return new Image(this);
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            if (Value == null)
                return;
            SizeF size = new SizeF(System.Math.Min(Value.Width, area.Width), System.Math.Min(Value.Height, area.Height));
            graphics.Graphics.DrawImage(Value, Utilities.CalculateContentRectangle(ContentAlignment.MiddleLeft, area, size));
        }

        protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            return Value == null ? SizeF.Empty : new SizeF(Value.Width, Value.Height);
        }
    }
}
