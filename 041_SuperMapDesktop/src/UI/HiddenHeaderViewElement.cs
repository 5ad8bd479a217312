/*
 * A visual element anchored at the middle-right of a header cell that fills its whole area with
 * solid blue. Its size always comes from SuperGridDefault.HidenViewSize. Cloning is unsupported
 * and throws ApplicationException.
 */
using System;
using DevAge.Drawing.VisualElements;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class HiddenHeaderViewElement : VisualElementBase
    {
        public HiddenHeaderViewElement()
        {
            this.AnchorArea = new DevAge.Drawing.AnchorArea(DevAge.Drawing.ContentAlignment.MiddleRight, false);
        }

        protected override SizeF OnMeasureContent(DevAge.Drawing.MeasureHelper measure, SizeF maxSize)
        {
            return SuperGridDefault.HidenViewSize;
        }

        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, RectangleF area)
        {
            // No state or theme check is made here, so the marker looks the same under every mouse
            // state.
            graphics.Graphics.FillRectangle(Brushes.Blue,area);
        }

        public override object Clone()
        {
            throw new ApplicationException("Not supported.");
        }
    }
}
