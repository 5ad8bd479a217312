// Stands in for DevAge.Drawing.VisualElements.VisualElementBase (DevAge library not available): base of the visual elements; derived classes draw and measure.
using System;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal abstract class VisualElementBase : IVisualElement
    {
        private AnchorArea m_anchorArea;

        protected VisualElementBase()
        {
        }

        protected VisualElementBase(VisualElementBase other)
        {
            m_anchorArea = other.m_anchorArea;
        }

        public AnchorArea AnchorArea
        {
            get { return m_anchorArea; }
            set { m_anchorArea = value; }
        }

        public void Draw(GraphicsCache graphics, RectangleF area)
        {
            OnDraw(graphics, area);
        }

        public SizeF Measure(MeasureHelper measure, SizeF maxSize)
        {
            return OnMeasureContent(measure, maxSize);
        }

        protected abstract void OnDraw(GraphicsCache graphics, RectangleF area);

        protected abstract SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize);

        public abstract object Clone();
    }
}
