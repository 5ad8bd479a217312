/*
 * A visual element that draws a drop-down style button anchored at the middle-right of a header
 * cell. Its size is always SuperGridDefault.FilterViewSize. Each draw records the area it used, so
 * DrawingArea gives where the button was last painted. State chooses the look. When visual styles
 * are active and the theme defines the combo-box drop-down part for that state, the theme renderer
 * draws it. Otherwise ControlPaint draws a classic combo button, with an extra outline for
 * NormalDefault or a focus rectangle for Focus. Clone is not supported and always throws.
 */
using System;
using DevAge.Drawing.VisualElements;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevAge.Drawing;


namespace SuperMap.Desktop.UI
{
    internal class FilterHeaderViewElement : VisualElementBase
    {
        private DevAge.Drawing.ButtonStyle m_buttonState;

        private System.Drawing.RectangleF m_drawingArea;

        public DevAge.Drawing.ButtonStyle State
        {
            get
            {
                return m_buttonState;
            }
            set
            {
                m_buttonState = value;
            }
        }

        public RectangleF DrawingArea
        {
            get
            {
                return m_drawingArea;
            }
        }

        /// <summary>
        /// Only Hot, Pressed and Disabled have their own themed parts. NormalDefault, Focus and any
        /// other style fall back to the Normal part.
        /// </summary>
        private VisualStyleElement GetBackgroundElement()
        {
            if (m_buttonState == DevAge.Drawing.ButtonStyle.Hot)
            {
                return VisualStyleElement.ComboBox.DropDownButton.Hot;
            }

            if (m_buttonState == DevAge.Drawing.ButtonStyle.Pressed)
            {
                return VisualStyleElement.ComboBox.DropDownButton.Pressed;
            }

            if (m_buttonState == DevAge.Drawing.ButtonStyle.Disabled)
            {
                return VisualStyleElement.ComboBox.DropDownButton.Disabled;
            }

            return VisualStyleElement.ComboBox.DropDownButton.Normal;
        }

        public FilterHeaderViewElement()
        {
            this.AnchorArea = new AnchorArea(DevAge.Drawing.ContentAlignment.MiddleRight, false);

            this.m_buttonState = DevAge.Drawing.ButtonStyle.Normal;
        }

        protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
        {
            return SuperGridDefault.FilterViewSize;
        }

        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, RectangleF area)
        {
            // The area is stored before drawing, so DrawingArea keeps its default empty value
            // until the first paint.
            this.m_drawingArea = area;

            VisualStyleElement visualState = GetBackgroundElement();

            // Both checks are needed. The VisualStyleRenderer constructor throws ArgumentException
            // for an element the current theme does not define, so IsElementDefined routes such
            // cases to the classic renderer instead.
            if (System.Windows.Forms.Application.RenderWithVisualStyles && VisualStyleRenderer.IsElementDefined(visualState))
            {
                this.VisualStyleRender(graphics, area, visualState);
                return;
            }

            this.NormalRender(graphics, area);
        }

        private void VisualStyleRender(GraphicsCache graphics, RectangleF area, VisualStyleElement visualStyle)
        {
            VisualStyleRenderer render = new VisualStyleRenderer(visualStyle);

            // The float area is rounded to whole pixels. For example, X 10.4 becomes 10 and X 10.6
            // becomes 11.
            render.DrawBackground(graphics.Graphics, Rectangle.Round(area));
        }

        private void NormalRender(GraphicsCache graphics, RectangleF area)
        {
            // ButtonState has no hot value, so Hot is drawn exactly like Normal in classic
            // rendering.
            ButtonState buttonState;

            if (m_buttonState == DevAge.Drawing.ButtonStyle.Disabled)
            {
                buttonState = ButtonState.Inactive;
            }
            else if (m_buttonState == DevAge.Drawing.ButtonStyle.Pressed)
            {
                buttonState = ButtonState.Pushed;
            }
            else if (m_buttonState == DevAge.Drawing.ButtonStyle.Hot)
            {
                buttonState = ButtonState.Normal;
            }
            else
            {
                buttonState = ButtonState.Normal;
            }

            ControlPaint.DrawComboButton(graphics.Graphics, Rectangle.Round(area), buttonState);

            // NormalDefault and Focus are first drawn as a normal combo button, and then get a
            // black outline or a focus rectangle on top.
            if (this.m_buttonState == DevAge.Drawing.ButtonStyle.NormalDefault)
            {
                graphics.Graphics.DrawRectangle(Pens.Black, Rectangle.Round(area));
            }

            if (this.m_buttonState == DevAge.Drawing.ButtonStyle.Focus)
            {
                using (new MeasureHelper(graphics))
                {
                    ControlPaint.DrawFocusRectangle(graphics.Graphics, Rectangle.Round(area));
                }
            }
        }

        public override object Clone()
        {
            // Cloning always fails, so this element cannot be placed in any view that gets copied
            // through Clone.
            throw new ApplicationException("Not supported.");
        }
    }
}
