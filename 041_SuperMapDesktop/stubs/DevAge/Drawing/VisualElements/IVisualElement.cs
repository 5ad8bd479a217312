// Stands in for DevAge.Drawing.VisualElements.IVisualElement (DevAge library not available): a part of a view that measures and draws itself.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    internal interface IVisualElement : ICloneable
    {
        AnchorArea AnchorArea { get; set; }
        void Draw(GraphicsCache graphics, RectangleF area);
        SizeF Measure(MeasureHelper measure, SizeF maxSize);
    }
}
