/*
 * Draws a button entirely by hand with theme-driven gradients. The constructor takes colours from
 * the current theme and subscribes to theme changes; Dispose unsubscribes and frees the cached
 * grey image. OnPaint picks one of four fills (pressed, hovered, normal, disabled) using the
 * virtual IsPushed and IsMouseIn checks, then draws the border and focus frame. It then lays out
 * Image and Text according to TextImageRelation, using the area returned by the virtual
 * ButtonBound as the text area. OnMouseDown and OnMouseUp maintain the pressed flag that IsPushed
 * reads.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class _CustomizeButton : Button
    {
        /// <summary>
        /// These defaults apply until a theme with a PanelStyle arrives; OnThemeStyleChanded
        /// overwrites all eight colour fields.
        /// </summary>
        private Color m_buttonColor = Color.Gold;
        private Color m_PushColor1 = Color.FromArgb(244, 204, 168);
        private Color m_PushColor2 = Color.FromArgb(241, 133, 38);
        private Color m_inColor1 = Color.White;
        private Color m_inColor2 = Color.FromArgb(255, 226, 118);
        private Color m_colorNormal1 = Color.FromArgb(221, 236, 255);
        private Color m_colorNormal2 = Color.FromArgb(190, 218, 255);
        private Color m_colorBound = Color.FromArgb(107, 147, 207);

        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp; IsPushed combines it with the cursor
        /// position.
        /// </summary>
        private bool m_buttonPushed;
        /// <summary>
        /// A grey copy of Image, built on the first disabled paint and reused after that; it is
        /// released in Dispose.
        /// </summary>
        private Image m_unEnableIamge;
        public _CustomizeButton()
        {
            // Applies the current theme at once, so the first paint already uses themed colours.
            // The subscription below keeps the colours in step later and must be removed in
            // Dispose, or the event's publisher keeps referencing this button.
            OnThemeStyleChanded(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            OnThemeStyleChanded(args.ThemeStyle);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with a new delegate works because delegates for the same instance method on
            // the same target compare equal.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);

            if (disposing && m_unEnableIamge != null)
            {
                m_unEnableIamge.Dispose();
                m_unEnableIamge = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.Refresh();
        }

        //画button背景
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first and everything below draws over it, so the custom fill
            // replaces the standard button face.
            base.OnPaint(e);

            Rectangle Area = new Rectangle(
                0, 0, this.Bounds.Width, this.Bounds.Height);
            // rectClip is the text area. The base returns the whole control; a subclass may shrink
            // it, for example to leave room for a drop-down arrow.
            Rectangle rectClip = ButtonBound(Area);

            Point startPoint = new Point(0, 0);
            Point endPoint = new Point(0, this.Bounds.Height);

            if (this.Enabled)
            {
                // Pressed takes priority over hover. Pressed needs both the mouse-down flag and
                // the cursor inside, so dragging the cursor out of a held button shows the normal
                // fill.
                if (IsPushed())
                {
                    LinearGradientBrush brushPush = new LinearGradientBrush(startPoint, endPoint, m_PushColor1, m_PushColor2);
                    e.Graphics.FillRectangle(brushPush, Area);
                    brushPush.Dispose();
                    brushPush = null;
                }
                else if (IsMouseIn())
                {
                    Color colorIn2 = m_inColor1;
                    Color colorIn3 = m_inColor2;

                    LinearGradientBrush brushIn = new LinearGradientBrush(startPoint, endPoint, colorIn2, colorIn3);
                    e.Graphics.FillRectangle(brushIn, Area);
                    brushIn.Dispose();
                    brushIn = null;
                }
                else
                {
                    Color color1 = m_colorNormal1;
                    Color color2 = m_colorNormal2;

                    LinearGradientBrush brushNormal = new LinearGradientBrush(startPoint, endPoint, color1, color2);
                    e.Graphics.FillRectangle(brushNormal, Area);
                    brushNormal.Dispose();
                    brushNormal = null;
                }
            }
            else
            {
                // Disabled buttons get a flat fill because both gradient ends are
                // SystemColors.Control.
                LinearGradientBrush brushDisbale = new LinearGradientBrush(startPoint, endPoint, SystemColors.Control, SystemColors.Control);
                e.Graphics.FillRectangle(brushDisbale, Area);
                brushDisbale.Dispose();
            }

            // Draw boundary as appropriate
            Rectangle inFrameRect = new Rectangle(3, 2, this.Bounds.Width - 6, this.Bounds.Height - 5);
            // inFrameRect is inset 3 px on the left, 2 px at the top, and leaves 3 px on the right
            // and bottom; for a 100 x 30 button it is (3, 2, 94, 25). It frames the dashed focus
            // cue and is the base for the image and text layout below.
            if (this.Focused)
            {
                Pen focusPen = new Pen(this.m_colorBound);
                focusPen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(focusPen, inFrameRect);
                focusPen.Dispose();
            }
            Pen pen = new Pen(m_colorBound);
            // Width and height are reduced by 1 because DrawRectangle covers one pixel more than
            // its size; this puts the border on the last row and column.
            Rectangle buttonRect = new Rectangle(0, 0, this.Bounds.Width - 1, this.Bounds.Height - 1);
            e.Graphics.DrawRectangle(pen, buttonRect);
            pen.Dispose();

            Image drawImage = this.Image;
            Color drawColor = this.ForeColor;

            if (this.Enabled == false)
            {
                drawColor = Color.Gray;

                if (drawImage != null)
                {
                    if (m_unEnableIamge == null)
                    {
                        m_unEnableIamge = GetUnEnableImage(drawImage as Bitmap);
                    }
                    drawImage = m_unEnableIamge;
                }
            }

            RectangleF textRect = RectangleF.Empty;

            if (drawImage != null)
            {
                Rectangle rectImage = Rectangle.Empty;
                // Each case splits inFrameRect between image and text. Along the cross axis, the
                // image is centred when it is smaller than its space and stretched to fill the
                // space otherwise.
                switch (TextImageRelation)
                {
                    case TextImageRelation.ImageBeforeText://图片在文字左边
                        {
                            int iWidth = drawImage.Width;
                            int txtWidth = 3;


                            int y = inFrameRect.Height - 2;
                            int pointY = inFrameRect.Y + 1;
                            //防止文本内容显示不全
                            if (inFrameRect.Width - 3 > iWidth)//3是文字前面的空白
                            {
                                txtWidth = rectClip.Width - iWidth;
                            }
                            else if (inFrameRect.Width - 4 < 0)
                            {
                                // When the inner frame is narrower than 4 px, the image width
                                // collapses to 1 px.
                                iWidth = 1;
                            }
                            // Example with a 100 x 30 button and a 16 x 16 image: the width test
                            // passes, txtWidth = 100 - 16 = 84 and the text starts at x = 3 + 16 =
                            // 19. Since y = 23 exceeds 16, the image row moves to 3 + (23 - 16) /
                            // 2 = 6 and the image lands at (8, 6, 16, 16).
                            int txtPointX = inFrameRect.X + iWidth;
                            // textRect is built before the image is shrunk vertically, so the text
                            // keeps the full inner height.
                            textRect = new RectangleF(txtPointX, pointY, txtWidth, y);
                            if (y > drawImage.Height)
                            {
                                pointY = pointY + (y - drawImage.Height) / 2;
                                y = drawImage.Height;
                            }
                            rectImage = new Rectangle(inFrameRect.X + 5, pointY, iWidth, y);
                        }
                        break;
                    case TextImageRelation.TextBeforeImage://图片在文字右边
                        {
                            int iWidth = drawImage.Width;
                            int txtWidth = 3;


                            int y = inFrameRect.Height - 2;
                            int pointY = inFrameRect.Y + 1;

                            //防止文本内容显示不全
                            if (inFrameRect.Width - txtWidth > iWidth)//3是文字前面的空白
                            {
                                txtWidth = rectClip.Width - iWidth;
                            }
                            else if (inFrameRect.Width - 4 < 0)
                            {
                                iWidth = 1;
                            }
                            int txtPointX = inFrameRect.X + txtWidth;
                            // The text starts just inside the left of rectClip, and the image
                            // follows at inFrameRect.X + txtWidth, to the right of the text.
                            textRect = new RectangleF(rectClip.X + 1, pointY, txtWidth, y);
                            if (y > drawImage.Height)
                            {
                                pointY = pointY + (y - drawImage.Height) / 2;
                                y = drawImage.Height;
                            }
                            rectImage = new Rectangle(txtPointX, pointY, iWidth, y);
                        }
                        break;
                    case TextImageRelation.ImageAboveText://图片在文字上边
                        {
                            int iHeight = drawImage.Height;
                            int txtHeight = this.Font.Height;

                            int width = inFrameRect.Width - 2;
                            int pointX = inFrameRect.X + 1;
                            //防止文本内容显示不全
                            if (inFrameRect.Height - txtHeight > iHeight)
                            {
                                txtHeight = rectClip.Height - iHeight;
                            }
                            else if (inFrameRect.Height - txtHeight < 0)
                            {
                                iHeight = 1;
                            }
                            // The text begins directly below the image: for a 16 px high image in
                            // a (3, 2, 94, 25) frame, txtPointY = 2 + 16 = 18. If the font is
                            // taller than the frame, the image height drops to 1.
                            int txtPointY = inFrameRect.Y + iHeight;
                            textRect = new RectangleF(pointX, txtPointY, width, txtHeight);
                            int intPointX = pointX;
                            int intPointY = inFrameRect.Y + 1;

                            //防止图片显示不全
                            if (width > drawImage.Width)
                            {
                                // The image is centred horizontally when the column is wider than
                                // it: a width of 92 and a 16 px image give x = 4 + (92 - 16) / 2 =
                                // 42.
                                intPointX = pointX + (width - drawImage.Width) / 2;
                                width = drawImage.Width;
                            }
                            rectImage = new Rectangle(intPointX, intPointY, width, iHeight);
                        }
                        break;
                    case TextImageRelation.TextAboveImage://文字在图片上边
                        {
                            int iHeight = drawImage.Height;
                            int txtHeight = this.Font.Height;

                            int width = inFrameRect.Width - 2;
                            int pointX = inFrameRect.X + 1;
                            //防止文本内容显示不全
                            if (inFrameRect.Height - txtHeight > iHeight)
                            {
                                txtHeight = inFrameRect.Height - iHeight;
                            }
                            else if (inFrameRect.Height - txtHeight < 0)
                            {
                                iHeight = 1;
                            }
                            // The text takes the top band just inside the frame, and the image is
                            // placed from inFrameRect.Y + txtHeight downward.
                            textRect = new RectangleF(pointX, inFrameRect.Y + 1, width, txtHeight);
                            int intPointX = pointX + txtHeight;
                            int intPointY = inFrameRect.Y + txtHeight;

                            //防止图片显示不全
                            if (width > drawImage.Width)
                            {
                                intPointX = pointX + (width - drawImage.Width) / 2;
                                width = drawImage.Width;
                            }
                            rectImage = new Rectangle(intPointX, intPointY, width, iHeight);
                        }
                        break;
                    default:
                        // Any other relation, Overlay included, centres the image in the inner
                        // frame and lays the text over rectClip inset by 3 px. A 16 x 16 image in
                        // a 100 x 30 button lands at (42, 6, 16, 16).
                        int iprocX = inFrameRect.X + 1;
                        int iProcY = inFrameRect.Y + 1;
                        int iProcWidth = inFrameRect.Width - 2;
                        int iProcHeight = inFrameRect.Height - 2;

                        if (iProcWidth > drawImage.Width)
                        {
                            iprocX = iprocX + (iProcWidth - drawImage.Width) / 2;
                            iProcWidth = drawImage.Width;
                        }
                        if (iProcHeight > drawImage.Height)
                        {
                            iProcY = iProcY + (iProcHeight - drawImage.Height) / 2;
                            iProcHeight = drawImage.Height;
                        }
                        rectImage = new Rectangle(iprocX, iProcY, iProcWidth, iProcHeight);
                        textRect = new RectangleF(rectClip.X + 3, rectClip.Y + 3, rectClip.Width - 6, rectClip.Height - 6);
                        break;
                }

                e.Graphics.DrawImage(drawImage, rectImage);
            }
            else
            {
                // Without an image, the text fills rectClip inset by 3 px on each side.
                textRect = new RectangleF(rectClip.X + 3, rectClip.Y + 3, rectClip.Width - 6, rectClip.Height - 6);
            }

            SolidBrush drawBrush = new SolidBrush(drawColor);
            // The text is centred both ways in textRect; HotkeyPrefix.Hide drops the '&' mnemonic
            // marker without underlining.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            e.Graphics.DrawString(this.Text, this.Font, drawBrush, textRect, format);
            drawBrush.Dispose();
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Recording the press here makes IsPushed report true while the cursor stays over the
            // button, until OnMouseUp clears the flag.
            m_buttonPushed = true;
            base.OnMouseDown(e);
        }
        /// <summary>
        /// 鼠标松开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_buttonPushed = false;
            base.OnMouseUp(e);
        }
        /// <summary>
        /// 响应换肤事件
        /// </summary>
        private void OnThemeStyleChanded(ThemeStyle themeStyle)
        {
            // A null theme, or one without a PanelStyle, leaves the current colours unchanged.
            if (themeStyle != null && themeStyle.PanelStyle != null)
            {
                UIControlRenderer controlRenderer = null;
                // With InnerAreaStyleType.None the theme's own renderer is not used; a renderer
                // built from SystemColors.ControlDarkDark supplies the colours instead.
                if (themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                {
                    controlRenderer = themeStyle.PanelStyle.ControlRenderer;
                }
                else
                {
                    controlRenderer = new UIControlRenderer(SystemColors.ControlDarkDark);
                }
                // The normal fill uses ButtonColor1 and ButtonColor2, hover uses ButtonHot1 and
                // ButtonHot2, and pressed uses ButtonPressed1 and ButtonPressed2, each as the top
                // and bottom of a vertical gradient.
                m_buttonColor = controlRenderer.ButtonColor1;
                m_PushColor1 = controlRenderer.ButtonPressed1;
                m_PushColor2 = controlRenderer.ButtonPressed2;
                m_inColor1 = controlRenderer.ButtonHot1;
                m_inColor2 = controlRenderer.ButtonHot2;
                m_colorNormal1 = controlRenderer.ButtonColor1;
                m_colorNormal2 = controlRenderer.ButtonColor2;
                m_colorBound = controlRenderer.BorderColor;
            }
        }

        //图片转灰
        private Image GetUnEnableImage(Bitmap sourceImage)
        {
            // The grey image is written to a clone, so the caller's bitmap stays untouched. Alpha
            // is kept, so transparent pixels stay transparent.
            Bitmap oldBitmap = sourceImage.Clone() as Bitmap;
            // GetPixel and SetPixel run once per pixel, so the cost grows with image area; OnPaint
            // caches the result.
            for (int i = 0; i < sourceImage.Width; i++)
            {
                for (int j = 0; j < sourceImage.Height; j++)
                {
                    //旧的
                    Color pixelColor = sourceImage.GetPixel(i, j);
                    // A plain integer average of the three channels: a pixel (200, 100, 30)
                    // becomes grey 110.
                    int grayValue = (pixelColor.R + pixelColor.G + pixelColor.B) / 3;
                    //新的
                    Color newPixelColor = Color.FromArgb(pixelColor.A, grayValue, grayValue, grayValue);
                    //覆盖
                    oldBitmap.SetPixel(i, j, newPixelColor);
                }
            }
            return oldBitmap;
        }

        #region 抽象接口定义绘制

        /// <summary>
        /// 获取按钮区域
        /// </summary>
        /// <param name="clipRect"></param>
        /// <returns></returns>
        protected virtual Rectangle ButtonBound(Rectangle clipRect)
        {
            // The base uses the full area; overrides return a narrower rectangle, which OnPaint
            // then uses as the text area.
            return new Rectangle(clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height);
        }

        /// <summary>
        /// 判断是否已经被按下
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsPushed()
        {
            // Both conditions are needed: the flag alone would keep the pressed look after the
            // cursor leaves a held button.
            return RectangleToScreen(ClientRectangle).Contains(Cursor.Position) && m_buttonPushed;
        }

        /// <summary>
        /// 判断是否鼠标进入
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsMouseIn()
        {
            // The client rectangle is converted to screen coordinates because Cursor.Position is
            // in screen coordinates.
            return RectangleToScreen(ClientRectangle).Contains(Cursor.Position);
        }
        #endregion
    }
}
