// Stands in for DevAge.Drawing.VisualElements.TextGDI (DevAge library not available): the text of a cell, drawn with TextRenderer.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class TextGDI : VisualElementBase
    {
        public TextGDI()
        {
        }

        public TextGDI(TextGDI other)
            : base(other)
        {
            Value = other.Value;
            Font = other.Font;
            ForeColor = other.ForeColor;
            Alignment = other.Alignment;
        }

        public string Value { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public ContentAlignment Alignment { get; set; }

        public override object Clone()
        {
            return new TextGDI(this);
        }

        private TextFormatFlags Flags
        {
            get { return DevAge.Windows.Forms.Utilities.ContentAligmentToTextFormatFlags(Alignment) | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine; }
        }

        protected override void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            if (string.IsNullOrEmpty(Value))
                return;
            TextRenderer.DrawText(graphics.Graphics, Value, Font ?? Control.DefaultFont, Rectangle.Round(area), ForeColor, Flags);
        }

        protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            if (string.IsNullOrEmpty(Value))
                return SizeF.Empty;
            return TextRenderer.MeasureText(measure.Graphics, Value, Font ?? Control.DefaultFont, Size.Round(maxSize), Flags);
        }
    }
}
