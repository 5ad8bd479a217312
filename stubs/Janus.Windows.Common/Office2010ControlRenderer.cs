// Stand-in for Janus.Windows.Common.Office2010ControlRenderer: the colours of a scheme, each a shade of
// one base colour, and the drawing of borders, buttons, arrows and check marks in them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public class Office2010ControlRenderer
    {
        private readonly Color m_baseColor;

        public Office2010ControlRenderer(Color baseColor)
        {
            m_baseColor = baseColor.IsEmpty ? SystemColors.Control : baseColor;
        }

        /// <summary>
        /// Blends the colour towards white (amount above 0) or black (amount below 0).
        /// </summary>
        internal static Color Shade(Color color, double amount)
        {
            int target = amount >= 0 ? 255 : 0;
            double weight = Math.Min(1, Math.Abs(amount));
            Func<int, int> blend = c => (int)Math.Round(c + (target - c) * weight);
            return Color.FromArgb(color.A, blend(color.R), blend(color.G), blend(color.B));
        }

        public Color BorderColor
        {
            get { return Shade(m_baseColor, -0.35); }
        }

        public Color BorderDisabledColor
        {
            get { return Shade(m_baseColor, 0.45); }
        }

        public Color BorderHotColor
        {
            get { return Shade(m_baseColor, -0.2); }
        }

        public Color BorderPressedColor1
        {
            get { return Shade(m_baseColor, -0.45); }
        }

        public Color BorderPressedColor2
        {
            get { return Shade(m_baseColor, -0.3); }
        }

        public Color CheckBoxBackground
        {
            get { return Shade(m_baseColor, 0.9); }
        }

        public Color CheckBoxBorder
        {
            get { return Shade(m_baseColor, -0.35); }
        }

        public Color CheckBoxDisabledBackground
        {
            get { return Shade(m_baseColor, 0.7); }
        }

        public Color CheckBoxDisabledBorder
        {
            get { return Shade(m_baseColor, 0.45); }
        }

        public Color CheckBoxDisabledInnerBorder1
        {
            get { return Shade(m_baseColor, 0.6); }
        }

        public Color CheckBoxDisabledInnerBorder2
        {
            get { return Shade(m_baseColor, 0.65); }
        }

        public Color CheckBoxDisabledInnerColor1
        {
            get { return Shade(m_baseColor, 0.75); }
        }

        public Color CheckBoxDisabledInnerColor2
        {
            get { return Shade(m_baseColor, 0.8); }
        }

        public Color CheckBoxHotBackground
        {
            get { return Shade(m_baseColor, 0.85); }
        }

        public Color CheckBoxHotBorder
        {
            get { return Shade(m_baseColor, -0.2); }
        }

        public Color CheckBoxHotInnerBorder1
        {
            get { return Shade(m_baseColor, 0.3); }
        }

        public Color CheckBoxHotInnerBorder2
        {
            get { return Shade(m_baseColor, 0.4); }
        }

        public Color CheckBoxHotInnerColor1
        {
            get { return Shade(m_baseColor, 0.6); }
        }

        public Color CheckBoxHotInnerColor2
        {
            get { return Shade(m_baseColor, 0.7); }
        }

        public Color CheckBoxInnerBorder1
        {
            get { return Shade(m_baseColor, 0.5); }
        }

        public Color CheckBoxInnerBorder2
        {
            get { return Shade(m_baseColor, 0.55); }
        }

        public Color CheckBoxInnerColor1
        {
            get { return Shade(m_baseColor, 0.75); }
        }

        public Color CheckBoxInnerColor2
        {
            get { return Shade(m_baseColor, 0.85); }
        }

        public Color CheckBoxPressedBackground
        {
            get { return Shade(m_baseColor, 0.6); }
        }

        public Color CheckBoxPressedBorder
        {
            get { return Shade(m_baseColor, -0.45); }
        }

        public Color CheckBoxPressedInnerBorder1
        {
            get { return Shade(m_baseColor, 0.1); }
        }

        public Color CheckBoxPressedInnerBorder2
        {
            get { return Shade(m_baseColor, 0.2); }
        }

        public Color CheckBoxPressedInnerColor1
        {
            get { return Shade(m_baseColor, 0.4); }
        }

        public Color CheckBoxPressedInnerColor2
        {
            get { return Shade(m_baseColor, 0.5); }
        }

        public Color CheckMarkColor
        {
            get { return Shade(m_baseColor, -0.7); }
        }

        public Color CheckMarkDisabled
        {
            get { return Shade(m_baseColor, 0.3); }
        }

        public Color ControlColor
        {
            get { return Shade(m_baseColor, 0.7); }
        }

        public Color ControlTextColor
        {
            get { return Shade(m_baseColor, -0.85); }
        }

        public Color DisabledBackgroundColor
        {
            get { return Shade(m_baseColor, 0.8); }
        }

        public Color DisabledForegroundColor
        {
            get { return Shade(m_baseColor, 0.2); }
        }

        public Color DisabledGlyphColor
        {
            get { return Shade(m_baseColor, 0.3); }
        }

        public Color DisabledTextColor
        {
            get { return Shade(m_baseColor, 0.1); }
        }

        public Color EditButtonColor1
        {
            get { return Shade(m_baseColor, 0.85); }
        }

        public Color EditButtonColor2
        {
            get { return Shade(m_baseColor, 0.7); }
        }

        public Color EditButtonColor3
        {
            get { return Shade(m_baseColor, 0.55); }
        }

        public Color EditButtonColor4
        {
            get { return Shade(m_baseColor, 0.75); }
        }

        public Color EditButtonHot1
        {
            get { return Shade(m_baseColor, 0.75); }
        }

        public Color EditButtonHot2
        {
            get { return Shade(m_baseColor, 0.55); }
        }

        public Color EditButtonHot3
        {
            get { return Shade(m_baseColor, 0.4); }
        }

        public Color EditButtonHot4
        {
            get { return Shade(m_baseColor, 0.6); }
        }

        public Color EditButtonHotInnerBorder
        {
            get { return Shade(m_baseColor, 0.9); }
        }

        public Color EditButtonPressed1
        {
            get { return Shade(m_baseColor, 0.4); }
        }

        public Color EditButtonPressed2
        {
            get { return Shade(m_baseColor, 0.25); }
        }

        public Color EditButtonPressed3
        {
            get { return Shade(m_baseColor, 0.1); }
        }

        public Color EditButtonPressed4
        {
            get { return Shade(m_baseColor, 0.3); }
        }

        public Color EditButtonPressedInnerBorder
        {
            get { return Shade(m_baseColor, 0.5); }
        }

        public Color GlyphColor
        {
            get { return Shade(m_baseColor, -0.7); }
        }

        public Color SelectedBackColor
        {
            get { return Shade(m_baseColor, -0.1); }
        }

        public Color SelectedForeColor
        {
            get { return Shade(m_baseColor, 0.95); }
        }

        public Color SelectedInactiveBackColor
        {
            get { return Shade(m_baseColor, 0.5); }
        }

        public Color SelectedInactiveForeColor
        {
            get { return Shade(m_baseColor, -0.8); }
        }

        public void DrawBorder(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled, bool isRibbonControl)
        {
            Color color = disabled ? BorderDisabledColor : pressed ? BorderPressedColor1 : hot ? BorderHotColor : BorderColor;
            DrawRectangle(g, color, r);
        }

        public void DrawBorderDisabled(Graphics g, Rectangle r)
        {
            DrawRectangle(g, BorderDisabledColor, r);
        }

        public void DrawBorderHot(Graphics g, Rectangle r)
        {
            DrawRectangle(g, BorderHotColor, r);
        }

        public void DrawBorderPressed(Graphics g, Rectangle r)
        {
            DrawRectangle(g, BorderPressedColor1, r);
        }

        public void DrawEditButtonBackground(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color top = disabled ? DisabledBackgroundColor : pressed ? EditButtonPressed1 : hot ? EditButtonHot1 : EditButtonColor1;
            Color bottom = disabled ? DisabledBackgroundColor : pressed ? EditButtonPressed3 : hot ? EditButtonHot3 : EditButtonColor3;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, top, bottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, r);
            }
        }

        public void DrawDropDownButton(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled)
        {
            DrawEditButtonBackground(g, r, hot, pressed, disabled);
            DrawButtonArrow(g, r, 1, hot, pressed, disabled);
        }

        /// <summary>
        /// Draws a small triangle in the middle of the rectangle: direction 0 up, 1 down, 2 left, 3 right.
        /// </summary>
        public void DrawButtonArrow(Graphics g, Rectangle r, int direction, bool hot, bool pressed, bool disabled)
        {
            int cx = r.Left + r.Width / 2;
            int cy = r.Top + r.Height / 2;
            Point[] points;
            switch (direction)
            {
                case 0:
                    points = new[] { new Point(cx - 3, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) };
                    break;
                case 2:
                    points = new[] { new Point(cx + 2, cy - 4), new Point(cx + 2, cy + 4), new Point(cx - 2, cy) };
                    break;
                case 3:
                    points = new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 2, cy) };
                    break;
                default:
                    points = new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) };
                    break;
            }
            using (SolidBrush brush = new SolidBrush(disabled ? DisabledGlyphColor : GlyphColor))
            {
                g.FillPolygon(brush, points);
            }
        }

        public void DrawFormBackground(Graphics g, Rectangle r)
        {
            using (SolidBrush brush = new SolidBrush(ControlColor))
            {
                g.FillRectangle(brush, r);
            }
        }

        public void PaintRadioButton(Graphics g, Rectangle rect, bool isChecked, bool hot, bool pressed, bool disabled)
        {
            Rectangle box = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            using (SolidBrush back = new SolidBrush(disabled ? CheckBoxDisabledBackground : pressed ? CheckBoxPressedBackground : hot ? CheckBoxHotBackground : CheckBoxBackground))
            using (Pen border = new Pen(disabled ? CheckBoxDisabledBorder : pressed ? CheckBoxPressedBorder : hot ? CheckBoxHotBorder : CheckBoxBorder))
            {
                g.FillEllipse(back, box);
                g.DrawEllipse(border, box);
            }
            if (isChecked)
            {
                Rectangle dot = Rectangle.Inflate(box, -box.Width / 4, -box.Height / 4);
                using (SolidBrush mark = new SolidBrush(disabled ? CheckMarkDisabled : CheckMarkColor))
                {
                    g.FillEllipse(mark, dot);
                }
            }
        }

        internal void PaintCheckBox(Graphics g, Rectangle rect, CheckState checkState, bool hot, bool pressed, bool disabled)
        {
            Rectangle box = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            using (SolidBrush back = new SolidBrush(disabled ? CheckBoxDisabledBackground : pressed ? CheckBoxPressedBackground : hot ? CheckBoxHotBackground : CheckBoxBackground))
            {
                g.FillRectangle(back, box);
            }
            DrawRectangle(g, disabled ? CheckBoxDisabledBorder : pressed ? CheckBoxPressedBorder : hot ? CheckBoxHotBorder : CheckBoxBorder, rect);
            Color markColor = disabled ? CheckMarkDisabled : CheckMarkColor;
            if (checkState == CheckState.Checked)
            {
                using (Pen mark = new Pen(markColor, 2))
                {
                    g.DrawLines(mark, new[] { new Point(box.Left + 2, box.Top + box.Height / 2), new Point(box.Left + box.Width / 2 - 1, box.Bottom - 3), new Point(box.Right - 2, box.Top + 2) });
                }
            }
            else if (checkState == CheckState.Indeterminate)
            {
                using (SolidBrush mark = new SolidBrush(markColor))
                {
                    g.FillRectangle(mark, Rectangle.Inflate(box, -3, -3));
                }
            }
        }

        private static void DrawRectangle(Graphics g, Color color, Rectangle r)
        {
            using (Pen pen = new Pen(color))
            {
                g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }
    }
}
