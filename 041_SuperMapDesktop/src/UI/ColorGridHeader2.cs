/*
 * Paints one header cell of a colour grid into a Graphics the caller supplies. It draws a flat
 * background, or a vertical gradient in the hot state, then an optional 20 by 20 image in a shaded
 * left band with a separator line, a border and one line of text. The caller sets Bounds, Text,
 * Image and State and then calls Draw, which runs the private painting steps in a fixed order so
 * that each step paints over the ones before it. All geometry is derived from Bounds at each call,
 * so nothing about the layout is cached between draws.
 */
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class ColorGridHeader2
    {
        #region 构造函数
        /// <summary>
        /// Keeps the grid reference and sets the defaults: empty bounds, no image, selectable,
        /// empty text, Normal state and fixed normal colours. The hot colours come from the field
        /// initializers instead.
        /// </summary>
        internal ColorGridHeader2(ColorGrid2 colorGrid)
        {
            m_colorGrid = colorGrid;

            m_bounds = Rectangle.Empty;
            m_image = null;
            m_canSelect = true;
            m_text = string.Empty;
            m_state = ColorCellState2.Normal;

            m_backColor = Color.FromArgb(250, 250, 250);
            m_foreColor = Color.FromArgb(0, 21, 110);
            m_imageBackColor = Color.FromArgb(233, 238, 238);
            m_seperatorLineColor = Color.FromArgb(197, 197, 197);
        }
        #endregion……

        #region 属性
        /// <summary>
        /// The setter keeps the rule that a header that cannot be selected stays Normal: any other
        /// value is stored and then replaced at once. Setting CanSelect to false later does not
        /// reset a state that is already stored.
        /// </summary>
        public ColorCellState2 State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                if (!CanSelect)
                {
                    m_state = ColorCellState2.Normal;
                }
            }
        }
        public Rectangle Bounds
        {
            get { return m_bounds; }
            set { m_bounds = value; }
        }
        public bool CanSelect
        {
            get { return m_canSelect; }
            set { m_canSelect = value; }
        }
        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }
        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }
        #endregion……

        #region 私有方法
        /// <summary>
        /// The image box sits 2 pixels in from the top-left corner of Bounds and is always
        /// MaxImageWidth by MaxImageHeight, whatever the size of the image or the header. With
        /// bounds at (0,0) it is (2,2,20,20).
        /// </summary>
        private Rectangle GetImageBounds()
        {
            Rectangle rect = new Rectangle();
            rect.X = Bounds.Left + 2;
            rect.Y = Bounds.Top + 2;
            rect.Width = MaxImageWidth;
            rect.Height = MaxImageHeight;

            return rect;
        }

        private void DrawSeperatorLine(Graphics graphics)
        {
            Rectangle imageRect = GetImageBounds();
            Pen pen = new Pen(this.m_seperatorLineColor);
            // Vertical line one pixel right of the image box, at 2 + 20 + 1 = 23 pixels from the
            // left edge, running from the top to the last row of Bounds.
            graphics.DrawLine(pen, imageRect.Right + 1, Bounds.Top, imageRect.Right + 1, Bounds.Bottom - 1);
            pen.Dispose();
        }

        private void DrawCaption(Graphics graphics, Font font)
        {
            Rectangle imageRect = GetImageBounds();
            // The text area starts 3 pixels right of the image box, 25 from the left edge, and
            // spans the full height; its width is Bounds.Width minus 24.
            Rectangle textRect = new Rectangle(imageRect.Right + 3, Bounds.Top, Bounds.Width - imageRect.Width - 4, Bounds.Height);
            SolidBrush brush = new SolidBrush(this.ForeColor);
            Point point = new Point();
            point.X = textRect.Left;
            // Centres one line of text vertically by font height: a 24-pixel header with a
            // 12-pixel font puts the text 6 pixels below the top. The text is drawn at a point, so
            // textRect does not clip it.
            point.Y = textRect.Top + (textRect.Height - font.Height) / 2;

            graphics.DrawString(Text, font, brush, point);
            brush.Dispose();
        }

        private void DrawBorder(Graphics graphics, Color borderColor)
        {
            Pen pen = new Pen(borderColor);
            // Width and height are reduced by 1 because DrawRectangle with a pen covers one extra
            // pixel on the right and bottom; this keeps the outline inside Bounds.
            Rectangle rect = new Rectangle(Bounds.Left, Bounds.Top, Bounds.Width - 1, Bounds.Height - 1);
            graphics.DrawRectangle(pen, rect);
            pen.Dispose();

            // A fixed gray line then redraws the bottom edge, so the header keeps a visible bottom
            // separator even when the outline is drawn in BackColor.
            pen = new Pen(Color.FromArgb(197, 197, 197));
            graphics.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            pen.Dispose();
        }

        private void DrawBorder(Graphics graphics)
        {
            // In the normal state the border uses the background colour and blends into the fill;
            // only the hot state shows a distinct outline.
            Color color = BackColor;
            if (State == ColorCellState2.Hot)
            {
                color = m_borderColorHot;
            }
            DrawBorder(graphics, color);
        }

        private void FillClient(Graphics graphics, Color startColor, Color endColor)
        {
            Rectangle rect = new Rectangle(Bounds.Left, Bounds.Top, Bounds.Width, Bounds.Height);
            // An angle of 90 degrees runs the gradient from top to bottom, with startColor at the
            // top edge; when both colours are equal, as in the normal state, the fill is flat.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                startColor, endColor, 90.0f))
            {
                graphics.FillRectangle(brush, rect);
            }
        }

        private void FillClient(Graphics graphics)
        {
            Color startColor = BackColor;
            Color endColor = BackColor;
            if (State == ColorCellState2.Hot)
            {
                startColor = m_backColorHotStart;
                endColor = m_backColorHotEnd;
            }
            FillClient(graphics, startColor, endColor);
        }

        private void DrawImageBackground(Graphics graphics)
        {
            // The shaded band is drawn only in the Normal state and only when there is an image;
            // in the hot state the gradient shows behind the image instead. The band is 24 pixels
            // wide, which covers the 2-pixel inset, the 20-pixel image and the separator at 23.
            if (Image != null && State == ColorCellState2.Normal)
            {
                Rectangle rect = new Rectangle(Bounds.Left, Bounds.Top, 24, Bounds.Height);
                using (SolidBrush brush = new SolidBrush(m_imageBackColor))
                {
                    graphics.FillRectangle(brush, rect);
                }

                DrawSeperatorLine(graphics);
            }
        }

        private void DrawImage(Graphics graphics)
        {
            if (Image != null)
            {
                Rectangle imageRect = GetImageBounds();
                // Draws the image at its own size from the top-left of the 20 by 20 box and cuts
                // off anything larger instead of scaling it.
                graphics.DrawImageUnscaledAndClipped(Image, imageRect);
            }
        }
        #endregion……

        #region Draw
        public void Draw(Graphics graphics, Font font)
        {
            // The fill must come first because it covers the whole header; the image and caption
            // come last so that the band and border do not paint over them.
            FillClient(graphics);
            DrawImageBackground(graphics);
            DrawBorder(graphics);
            DrawImage(graphics);
            DrawCaption(graphics, font);
        }
        #endregion……

        #region 私有变量
        /// <summary>
        /// Fixed size of the image box. GetImageBounds depends on these values, and so do the
        /// separator and caption positions.
        /// </summary>
        private static int MaxImageWidth = 20;
        private static int MaxImageHeight = 20;

        /// <summary>
        /// Colours used only in the hot state: the top and bottom of the gradient, and the outline.
        /// </summary>
        private Color m_backColorHotStart = Color.FromArgb(255, 255, 251);
        private Color m_backColorHotEnd = Color.FromArgb(255, 213, 103);
        private Color m_borderColorHot = Color.FromArgb(219, 206, 153);

        private ColorGrid2 m_colorGrid;

        private Color m_imageBackColor;
        private Color m_seperatorLineColor;
        private ColorCellState2 m_state;
        protected Rectangle m_bounds;
        private bool m_canSelect;

        private Image m_image;
        private string m_text;
        private Color m_backColor;
        private Color m_foreColor;
        #endregion……

        public static int DefaultHeight = 24;
    }
}
