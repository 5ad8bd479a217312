/*
 * Wraps Janus Office renderers built from one base colour so other UI code can paint borders,
 * buttons, check boxes and radio buttons and read matching state colours. The base colour comes
 * either straight from the caller or from a UIPanelThemeStyle, and whether that style was given
 * (m_style) decides how background bitmaps are made later. Background methods build a throwaway
 * Janus control, size and colour it, and have DrawToBitmap make it paint into an off-screen device
 * context that is then copied into a new Bitmap. These background methods swallow failures and
 * return null, so callers must check for null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using System.Runtime.InteropServices;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using FrameStyle = Janus.Windows.EditControls.FrameStyle;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 自定义控件渲染器
    /// </summary>
    internal class UIControlRenderer
    {
        #region 变量

        /// <summary>
        /// Office 2010 renderer for the base colour; every colour property and most drawing methods
        /// delegate to it.
        /// </summary>
        Janus.Windows.Common.Office2010ControlRenderer m_renderer;
        /// <summary>
        /// Office 2007 renderer built from the same colour; only PaintCheckBox uses it.
        /// </summary>
        Janus.Windows.Common.Office2007ControlRenderer m_2007Renderer;
        /// <summary>
        /// Base colour; both constructors overwrite the Color.Empty default, and the background
        /// methods hand it to Janus as the custom Office colour.
        /// </summary>
        Color m_renderColor = Color.Empty;
        /// <summary>
        /// Theme the renderer was built from; it stays null with the colour constructor, and that
        /// null sends GetFormBackground and GetUIGroupBoxBackground down their default paths.
        /// </summary>
        UIPanelThemeStyle m_style;
        
        /// <summary>
        /// Scheme colours for the base colour, filled only by the colour constructor and left null
        /// by the theme constructor.
        /// </summary>
        private Color[] m_colors;

        /// <summary>
        /// Win32 SendMessage, used by DrawToBitmap to make a control paint itself into a given
        /// device context.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// GDI BitBlt, used by DrawToBitmap to copy the painted pixels from the temporary device
        /// context into the target bitmap.
        /// </summary>
        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool BitBlt(HandleRef hDC, int x, int y, int nWidth, int nHeight, HandleRef hSrcDC, int xSrc, int ySrc, int dwRop);

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="color">渲染控件的基准色调</param>
        public UIControlRenderer(Color color)
        {
            // Both renderers use the Custom scheme, so Janus derives all their colours from this
            // one base colour; m_style is left null here.
            this.m_renderColor = color;
            m_renderer = Janus.Windows.Common.Office2010SchemeInformation.GetControlRenderer(Janus.Windows.Common.OfficeColorScheme.Custom, color);
            m_2007Renderer = Janus.Windows.Common.Office2007SchemeInformation.GetControlRenderer(Janus.Windows.Common.OfficeColorScheme.Custom, color);
            m_colors = Janus.Windows.Common.Office2010SchemeInformation.GetSchemeColors(Janus.Windows.Common.OfficeColorScheme.Custom, color);
        }

        /// <summary>
        /// 使用指定的主题构造控件渲染器
        /// </summary>
        public UIControlRenderer(UIPanelThemeStyle style)
        {
            m_style = style;

            // UseMainColor takes the theme's main colour; UseInnerStyle and any other value take
            // the inner area's back colour. For example, a dark main colour combined with
            // UseInnerStyle still renders in the inner area's background colour.
            if (style.InnerAreaStyleType == InnerAreaStyleType.UseMainColor)
            {
                m_renderColor = style.MainColor;
            }
            else
            {
                m_renderColor = style.InnerAreaStyle.BackColor;
            }

            // The renderers are built only after the colour has been chosen, and they read
            // m_renderColor rather than the style itself.
            m_renderer = Janus.Windows.Common.Office2010SchemeInformation.GetControlRenderer(Janus.Windows.Common.OfficeColorScheme.Custom, m_renderColor);
            m_2007Renderer = Janus.Windows.Common.Office2007SchemeInformation.GetControlRenderer(Janus.Windows.Common.OfficeColorScheme.Custom, m_renderColor);
        }
        #endregion

        #region 渲染器属性

        /// <summary>
        /// 渲染颜色
        /// </summary>
        public Color RenderColor
        {
            // Returns the base colour chosen by the constructor, not a colour read from the
            // renderer.
            get { return m_renderColor; }
        }
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            // This and every colour property below read the Office 2010 renderer, so they change
            // only when a new UIControlRenderer is built with another colour.
            get { return m_renderer.BorderColor; }
        }
        /// <summary>
        /// 禁用状态边框颜色
        /// </summary>
        public Color BorderDisabledColor
        {
            get { return m_renderer.BorderDisabledColor; }
        }
        /// <summary>
        /// 热点状态边框颜色
        /// </summary>
        public Color BorderHotColor
        {
            get { return m_renderer.BorderHotColor; }
        }
        /// <summary>
        /// 按下状态第一个边框颜色
        /// </summary>
        public Color BorderPressedColor1
        {
            get { return m_renderer.BorderPressedColor1; }
        }
        /// <summary>
        /// 按下状态第二个边框颜色
        /// </summary>
        public Color BorderPressedColor2
        {
            get { return m_renderer.BorderPressedColor2; }
        }
        /// <summary>
        /// 多选框背景等颜色
        /// </summary>
        public Color CheckBoxBackground
        {
            get { return m_renderer.CheckBoxBackground; }
        }
        /// <summary>
        /// 多选框边框颜色
        /// </summary>
        public Color CheckBoxBorder
        {
            get { return m_renderer.CheckBoxBorder; }
        }
        /// <summary>
        /// 多选框禁用状态背景色
        /// </summary>
        public Color CheckBoxDisabledBackground
        {
            get { return m_renderer.CheckBoxDisabledBackground; }
        }
        /// <summary>
        /// 多选框禁用状态边框色
        /// </summary>
        public Color CheckBoxDisabledBorder
        {
            get { return m_renderer.CheckBoxDisabledBorder; }
        }
        /// <summary>
        /// 多选框禁用状态内部边框色1
        /// </summary>
        public Color CheckBoxDisabledInnerBorder1
        {
            get { return m_renderer.CheckBoxDisabledInnerBorder1; }
        }
        /// <summary>
        /// 多选框禁用状态内部边框色2
        /// </summary>
        public Color CheckBoxDisabledInnerBorder2
        {
            get { return m_renderer.CheckBoxDisabledInnerBorder2; }
        }
        /// <summary>
        /// 多选框禁用状态内部背景1色
        /// </summary>
        public Color CheckBoxDisabledInnerColor1
        {
            get { return m_renderer.CheckBoxDisabledInnerColor1; }
        }
        /// <summary>
        /// 多选框禁用状态内部背景2色
        /// </summary>
        public Color CheckBoxDisabledInnerColor2
        {
            get { return m_renderer.CheckBoxDisabledInnerColor2; }
        }
        /// <summary>
        /// 多选框热点状态背景色
        /// </summary>
        public Color CheckBoxHotBackground
        {
            get { return m_renderer.CheckBoxHotBackground; }
        }
        /// <summary>
        /// 多选框热点状态边框色
        /// </summary>
        public Color CheckBoxHotBorder
        {
            get { return m_renderer.CheckBoxHotBorder; }
        }
        /// <summary>
        /// 多选框热点状态内部边框色1
        /// </summary>
        public Color CheckBoxHotInnerBorder1
        {
            get { return m_renderer.CheckBoxHotInnerBorder1; }
        }
        /// <summary>
        /// 多选框热点状态内部边框色2
        /// </summary>
        public Color CheckBoxHotInnerBorder2
        {
            get { return m_renderer.CheckBoxHotInnerBorder2; }
        }
        /// <summary>
        /// 多选框热点状态内部背景1色
        /// </summary>
        public Color CheckBoxHotInnerColor1
        {
            get { return m_renderer.CheckBoxHotInnerColor1; }
        }
        /// <summary>
        /// 多选框热点状态内部背景2色
        /// </summary>
        public Color CheckBoxHotInnerColor2
        {
            get { return m_renderer.CheckBoxHotInnerColor2; }
        }
        /// <summary>
        /// 多选框内部边框色1
        /// </summary>
        public Color CheckBoxInnerBorder1
        {
            get { return m_renderer.CheckBoxInnerBorder1; }
        }
        /// <summary>
        /// 多选框内部边框色2
        /// </summary>
        public Color CheckBoxInnerBorder2
        {
            get { return m_renderer.CheckBoxInnerBorder2; }
        }
        /// <summary>
        /// 多选框内部背景1色
        /// </summary>
        public Color CheckBoxInnerColor1
        {
            get { return m_renderer.CheckBoxInnerColor1; }
        }
        /// <summary>
        /// 多选框内部背景2色
        /// </summary>
        public Color CheckBoxInnerColor2
        {
            get { return m_renderer.CheckBoxInnerColor2; }
        }
        /// <summary>
        /// 多选框按下状态背景色
        /// </summary>
        public Color CheckBoxPressedBackground
        {
            get { return m_renderer.CheckBoxPressedBackground; }
        }
        /// <summary>
        /// 多选框按下状态边框色
        /// </summary>
        public Color CheckBoxPressedBorder
        {
            get { return m_renderer.CheckBoxPressedBorder; }
        }
        /// <summary>
        /// 多选框按下状态内部边框色1
        /// </summary>
        public Color CheckBoxPressedInnerBorder1
        {
            get { return m_renderer.CheckBoxPressedInnerBorder1; }
        }
        /// <summary>
        /// 多选框按下状态内部边框色2
        /// </summary>
        public Color CheckBoxPressedInnerBorder2
        {
            get { return m_renderer.CheckBoxPressedInnerBorder2; }
        }
        /// <summary>
        /// 多选框按下状态内部背景1色
        /// </summary>
        public Color CheckBoxPressedInnerColor1
        {
            get { return m_renderer.CheckBoxPressedInnerColor1; }
        }
        /// <summary>
        /// 多选框按下状态内部背景2色
        /// </summary>
        public Color CheckBoxPressedInnerColor2
        {
            get { return m_renderer.CheckBoxPressedInnerColor2; }
        }
        /// <summary>
        /// 多选框选中色
        /// </summary>
        public Color CheckMarkColor
        {
            get { return m_renderer.CheckMarkColor; }
        }
        /// <summary>
        /// 多选框禁用状态颜色
        /// </summary>
        public Color CheckMarkDisabled
        {
            get { return m_renderer.CheckMarkDisabled; }
        }
        /// <summary>
        /// 控件颜色
        /// </summary>
        public Color ControlColor
        {
            get { return m_renderer.ControlColor; }
        }
        /// <summary>
        /// 控件文字颜色
        /// </summary>
        public Color ControlTextColor
        {
            get { return m_renderer.ControlTextColor; }
        }
        /// <summary>
        /// 禁用状态背景色
        /// </summary>
        public Color DisabledBackgroundColor
        {
            get { return m_renderer.DisabledBackgroundColor; }
        }
        /// <summary>
        /// 禁用状态前景色
        /// </summary>
        public Color DisabledForegroundColor
        {
            get { return m_renderer.DisabledForegroundColor; }
        }
        /// <summary>
        /// 禁用状态字体色
        /// </summary>
        public Color DisabledGlyphColor
        {
            get { return m_renderer.DisabledGlyphColor; }
        }
        /// <summary>
        /// 禁用状态文字色
        /// </summary>
        public Color DisabledTextColor
        {
            get { return m_renderer.DisabledTextColor; }
        }
        /// <summary>
        /// 按钮背景1
        /// </summary>
        public Color ButtonColor1
        {
            // The four Button, ButtonHot and ButtonPressed colour sets map to the renderer's
            // EditButton colours.
            get { return m_renderer.EditButtonColor1; }
        }
        /// <summary>
        /// 按钮背景2
        /// </summary>
        public Color ButtonColor2
        {
            get { return m_renderer.EditButtonColor2; }
        }
        /// <summary>
        /// 按钮背景3
        /// </summary>
        public Color ButtonColor3
        {
            get { return m_renderer.EditButtonColor3; }
        }
        /// <summary>
        /// 按钮背景4
        /// </summary>
        public Color ButtonColor4
        {
            get { return m_renderer.EditButtonColor4; }
        }
        /// <summary>
        /// 热点状态第一个背景色
        /// </summary>
        public Color ButtonHot1
        {
            get { return m_renderer.EditButtonHot1; }
        }
        /// <summary>
        /// 热点状态第二个背景色
        /// </summary>
        public Color ButtonHot2
        {
            get { return m_renderer.EditButtonHot2; }
        }
        /// <summary>
        /// 热点状态第三个背景色
        /// </summary>
        public Color ButtonHot3
        {
            get { return m_renderer.EditButtonHot3; }
        }
        /// <summary>
        /// 热点状态第四个背景色
        /// </summary>
        public Color ButtonHot4
        {
            get { return m_renderer.EditButtonHot4; }
        }
        /// <summary>
        /// 热点状态内部边框色
        /// </summary>
        public Color ButtonHotInnerBorder
        {
            get { return m_renderer.EditButtonHotInnerBorder; }
        }
        /// <summary>
        /// 按下状态第一个背景色
        /// </summary>
        public Color ButtonPressed1
        {
            get { return m_renderer.EditButtonPressed1; }
        }
        /// <summary>
        /// 按下状态第二个背景色
        /// </summary>
        public Color ButtonPressed2
        {
            get { return m_renderer.EditButtonPressed2; }
        }
        /// <summary>
        /// 按下状态第三个背景色
        /// </summary>
        public Color ButtonPressed3
        {
            get { return m_renderer.EditButtonPressed3; }
        }
        /// <summary>
        /// 按下状态第四个背景色
        /// </summary>
        public Color ButtonPressed4
        {
            get { return m_renderer.EditButtonPressed4; }
        }
        /// <summary>
        /// 按下状态内部边框色
        /// </summary>
        public Color ButtonPressedInnerBorder
        {
            get { return m_renderer.EditButtonPressedInnerBorder; }
        }
        /// <summary>
        /// 背景字体色
        /// </summary>
        public Color GlyphColor
        {
            get { return m_renderer.GlyphColor; }
        }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color SelectedBackColor
        {
            get { return m_renderer.SelectedBackColor; }
        }
        /// <summary>
        /// 文字色
        /// </summary>
        public Color SelectedForeColor
        {
            get { return m_renderer.SelectedForeColor; }
        }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color SelectedInactiveBackColor
        {
            get { return m_renderer.SelectedInactiveBackColor; }
        }
        /// <summary>
        /// 文字色
        /// </summary>
        public Color SelectedInactiveForeColor
        {
            get { return m_renderer.SelectedInactiveForeColor; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 渲染窗体或控件的边框
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="r">渲染边框的目标区域</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        /// <param name="isRibbonControl">是否是ribbon控件</param>
        public void DrawBorder(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled,bool isRibbonControl)
        {
            // isRibbonControl is passed straight through to the Office 2010 renderer.
            m_renderer.DrawBorder(g, r, hot, pressed, disabled, isRibbonControl);
        }
        /// <summary>
        /// 绘制禁用状态的边框
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="r">要绘制的区域</param>
        public void DrawBorderDisabled(Graphics g, Rectangle r)
        {
            m_renderer.DrawBorderDisabled(g, r);
        }
        /// <summary>
        /// 绘制光标移上状态的边框
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="r">要绘制的区域</param>
        public void DrawBorderHot(Graphics g, Rectangle r)
        {
            m_renderer.DrawBorderHot(g, r);
        }
        /// <summary>
        /// 绘制按下状态的边框
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="r">要绘制的区域</param>
        public void DrawBorderPressed(Graphics g, Rectangle r)
        {
            m_renderer.DrawBorderPressed(g, r);
        }
        /// <summary>
        /// 渲染按钮控件上箭头背景
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="r">渲染箭头背景目标区域</param>
        /// <param name="direction">箭头方向</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void DrawButtonArrow(Graphics g, Rectangle r, int direction, bool hot, bool pressed, bool disabled)
        {
            m_renderer.DrawButtonArrow(g, r, direction, hot, pressed, disabled);
        }
        /// <summary>
        /// 渲染按钮控件上下拉按钮背景
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="r">渲染下拉按钮背景目标区域</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void DrawDropDownButton(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled)
        {
            m_renderer.DrawDropDownButton(g, r, hot, pressed, disabled);
        }
        /// <summary>
        /// 渲染按钮背景
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="r">渲染按钮背景目标区域</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void DrawButtonBackground(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled)
        {
            // Uses the edit-button background of the 2010 renderer and draws no border, unlike
            // DrawButton.
            m_renderer.DrawEditButtonBackground(g, r, hot, pressed, disabled);
        }
        /// <summary>
        /// 绘制禁用状态的按钮背景
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="r">要绘制的区域</param>
        protected void DrawEditButtonDisabled(Graphics g, Rectangle r)
        {
        }
        /// <summary>
        /// 绘制禁用状态的按钮
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="r">要绘制的区域</param>
        public void DrawButtonBackgroundDisabled(Graphics g, Rectangle r)
        {
        }
        /// <summary>
        /// 绘制窗体背景
        /// </summary>
        public void DrawFormBackground(Graphics g, Rectangle r)
        {
            // Paints directly onto g, whereas GetFormBackground returns a bitmap taken from a
            // temporary control.
            m_renderer.DrawFormBackground(g, r);
        }
        /// <summary>
        /// 绘制多选框背景和边框
        /// </summary>
        /// <param name="g">绘制表面</param>
        /// <param name="rect">绘制区域</param>
        /// <param name="checkState">绘制状态</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void PaintCheckBox(Graphics g, Rectangle rect, CheckState checkState, bool hot, bool pressed, bool disabled)
        {
            // Check boxes are drawn by the Office 2007 renderer, the only call that uses it, while
            // radio buttons use the 2010 one; CheckState also allows an indeterminate state.
            m_2007Renderer.PaintCheckBox(g, rect, checkState, hot, pressed, disabled);
        }
        /// <summary>
        /// 绘制单选框背景和边框
        /// </summary>
        /// <param name="g">绘制表面</param>
        /// <param name="rect">绘制区域</param>
        /// <param name="isChecked">True表示选中</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void PaintRadioButton(Graphics g, Rectangle rect, bool isChecked, bool hot, bool pressed, bool disabled)
        {
            m_renderer.PaintRadioButton(g, rect, isChecked, hot, pressed, disabled);
        }
        /// <summary>
        /// 绘制按钮背景和边框
        /// </summary>
        /// <param name="g">绘制表面</param>
        /// <param name="r">绘制区域</param>
        /// <param name="hot">光标是否在渲染对象上.</param>
        /// <param name="pressed">是否按下了鼠标</param>
        /// <param name="disabled">设置渲染器是否绘制不可用的边框</param>
        public void DrawButton(Graphics g, Rectangle r, bool hot, bool pressed, bool disabled)
        {
            // The background comes first so that the border drawn next lies on top of it.
            m_renderer.DrawEditButtonBackground(g, r, hot, pressed, disabled);
            // A failure while drawing the border is swallowed, so the background already drawn
            // stays and the caller sees no exception.
            try
            {
                m_renderer.DrawBorder(g, r, hot, pressed, disabled, false);
            }
            catch { }
        }
        /// <summary>
        /// 渲染按钮不可用状态
        /// </summary>
        /// <param name="g">绘图表面</param>
        /// <param name="r">渲染目标区域</param>
        public void DrawButtonDisabled(Graphics g, Rectangle r)
        {
            // Draws only the disabled border; no background is painted in this state.
            m_renderer.DrawBorderDisabled(g, r);
        }

        /// <summary>
        /// 获取当前渲染器的窗体背景图
        /// </summary>
        /// <param name="targetBounds">目标大小</param>
        public Bitmap GetFormBackground(Rectangle targetBounds)
        {
            // Stays null if the theme's inner-area type matches neither branch or if the helper
            // returns null.
            Bitmap result = null;
            UIGroupBox group = new UIGroupBox();

            try
            {
                // With the colour constructor there is no theme, so the default group-box
                // background is used.
                if (m_style == null)
                {
                    result = this.GetUIGroupBoxBackground(targetBounds, BackgroundStyle.Default);
                    return result;
                }

                // UseInnerStyle maps to Default and UseMainColor to PanelInnerContainer; the
                // helper then styles the group box again for the same type.
                if (m_style.InnerAreaStyleType == InnerAreaStyleType.UseInnerStyle)
                {
                    result = this.GetUIGroupBoxBackground(targetBounds, BackgroundStyle.Default);
                }
                else if (m_style.InnerAreaStyleType == InnerAreaStyleType.UseMainColor)
                {
                    result = this.GetUIGroupBoxBackground(targetBounds, BackgroundStyle.PanelInnerContainer);
                }
            }
            catch
            {

            }
            finally
            {
                group.Dispose();
                group = null;
            }
            return result;
        }
        /// <summary>
        /// Renders a control into bitmap at targetBounds.X/Y, copying only the overlap of the
        /// control size and the targetBounds size. Example: a 200x50 control with targetBounds
        /// (10,5,150,80) gives width min(200,150)=150 and height min(50,80)=50, so a 150x50 block
        /// lands at (10,5) in bitmap.
        /// </summary>
        protected static void DrawToBitmap(Control control, Bitmap bitmap, Rectangle targetBounds)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            // A zero or negative size, or a negative origin, is rejected before any handle or
            // device context is taken.
            if ((targetBounds.Width <= 0) || (targetBounds.Height <= 0) || (targetBounds.X < 0) || (targetBounds.Y < 0))
            {
                throw new ArgumentException("targetBounds");
            }

            //判断句柄是否创建
            if (!control.IsHandleCreated)
            {
                // The message below is sent to the window handle, so the handle must exist first;
                // CreateControl makes it for a control that was never shown.
                control.CreateControl();
            }

            //获取复制的width、height
            int width = Math.Min(control.Width, targetBounds.Width);
            int height = Math.Min(control.Height, targetBounds.Height);

            // The temporary image has the same pixel format as the target and is disposed once the
            // copy is done.
            using (Bitmap image = new Bitmap(width, height, bitmap.PixelFormat))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    // While hDC is held, this Graphics cannot be drawn with; it is released only
                    // after BitBlt has read from it.
                    IntPtr hDC = graphics.GetHdc();

                    // Asks the control to paint into hDC; the message number and the value 30 are
                    // passed as given.
                    SendMessage(new HandleRef(control, control.Handle), 0x317, hDC, new IntPtr(30));

                    using (Graphics targetGraphics = Graphics.FromImage(bitmap))
                    {
                        IntPtr targetDC = targetGraphics.GetHdc();
                        // Copies width x height pixels from the origin of the temporary image to
                        // targetBounds.X/Y in bitmap; the last argument is the raster operation,
                        // passed as given.
                        BitBlt(new HandleRef(targetGraphics, targetDC), targetBounds.X, targetBounds.Y, width, height, new HandleRef(graphics, hDC), 0, 0, 0xcc0020);
                        // The target DC is released inside the using block, so it is freed before
                        // targetGraphics is disposed.
                        targetGraphics.ReleaseHdcInternal(targetDC);
                    }

                    graphics.ReleaseHdcInternal(hDC);
                }
            }
        }

        /// <summary>
        /// Returns an image of an Office 2010 command bar tinted with the base colour and sized to
        /// targetBounds, or null on any failure; m_style is not consulted here.
        /// </summary>
        public Bitmap GetToolBarBackground(Rectangle targetBounds)
        {
            Bitmap result = null;

            UICommandBar group = new UICommandBar();

            try
            {
                // The bar gets a command manager of its own, and the custom colour is set on that
                // manager below, not on the bar.
                group.CommandManager = new UICommandManager();
                group.CommandManager.VisualStyle = VisualStyle.Office2010;
                group.VisualStyle = VisualStyle.Office2010;
                group.OfficeColorScheme = OfficeColorScheme.Custom;
                group.Width = targetBounds.Width;
                group.Height = targetBounds.Height;
                group.CommandManager.OfficeCustomColor = this.RenderColor;

                // Only the size of targetBounds matters; the bar is drawn at the image's origin.
                Bitmap image = new Bitmap(targetBounds.Width, targetBounds.Height);
                UIControlRenderer.DrawToBitmap(group, image, new Rectangle(Point.Empty, targetBounds.Size));
                result = image;
            }
            catch
            {

            }
            finally
            {
                // The temporary bar is disposed whether or not drawing succeeded; the returned
                // bitmap is left to the caller.
                group.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 获取当前渲染器的Tab页背景图
        /// </summary>
        /// <param name="targetBounds">目标大小</param>
        public Bitmap GetTabPageBackground(Rectangle targetBounds)
        {
            // Tab pages use the TabPageContainer style, which on the UseInnerStyle path also
            // clears the inner style's background image.
            return GetUIGroupBoxBackground(targetBounds, BackgroundStyle.TabPageContainer);
        }

        /// <summary>
        /// 获取当前渲染器的Panel背景图
        /// </summary>
        /// <param name="targetBounds">目标大小</param>
        public Bitmap GetPanelBackground(Rectangle targetBounds)
        {
            // Same helper with PanelInnerContainer, whatever the theme's inner-area type.
            return GetUIGroupBoxBackground(targetBounds, BackgroundStyle.PanelInnerContainer);

        }

        /// <summary>
        /// Builds a temporary UIGroupBox the size of targetBounds, configures it from the base
        /// colour and m_style, and paints it into a new bitmap. Returns null for an inner-area type
        /// it does not handle and for any exception; for example, a zero width makes the Bitmap
        /// constructor throw, and that exception is caught.
        /// </summary>
        private Bitmap GetUIGroupBoxBackground(Rectangle targetBounds, BackgroundStyle backgroundStyle)
        {
            UIGroupBox group = new UIGroupBox();

            try
            {
                // Custom Office scheme, no frame and a transparent border, so only the background
                // shows in the image.
                group.UseThemes = true;
                group.BackgroundStyle = backgroundStyle;
                group.FrameStyle = FrameStyle.None;
                group.VisualStyle = PanelVisualStyle.OfficeFlat;
                group.OfficeColorScheme = OfficeColorScheme.Custom;

                group.Width = targetBounds.Width;
                group.Height = targetBounds.Height;
                group.BorderColor = System.Drawing.Color.Transparent;
                group.OfficeCustomColor = this.RenderColor;

                // The bitmap takes only the width and height of targetBounds, so DrawToBitmap
                // copies to the origin inside it.
                Bitmap image = new Bitmap(targetBounds.Width, targetBounds.Height);
                targetBounds = new Rectangle(Point.Empty, targetBounds.Size);

                // With no theme to apply, the group box is drawn with just the base colour set
                // above.
                if (m_style == null)
                {
                    group.OfficeCustomColor = this.RenderColor;
                    UIControlRenderer.DrawToBitmap(group, image, targetBounds);
                    return image;
                }
                else if (m_style.InnerAreaStyleType == InnerAreaStyleType.UseInnerStyle)
                {
                    // The inner style is copied into the group box's format style; for tab pages
                    // its background image is then cleared.
                    CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(group.FormatStyle, this.m_style.InnerAreaStyle);
                    if (backgroundStyle == BackgroundStyle.TabPageContainer)
                    {
                        group.FormatStyle.BackgroundImage = null;
                    }
                    UIControlRenderer.DrawToBitmap(group, image, targetBounds);
                    return image;
                }
                else if (m_style.InnerAreaStyleType == InnerAreaStyleType.UseMainColor)
                {
                    // Themes are turned off for the main-colour case before drawing.
                    group.UseThemes = false;

                    Graphics graphics = Graphics.FromImage(image);
                    UIControlRenderer.DrawToBitmap(group, image, targetBounds);
                    graphics.Dispose();

                    return image;
                }

                // Any other inner-area type yields no image.
                return null;
            }
            catch
            {

            }
            finally
            {
                // Runs on every path, including the returns inside try, so the temporary group box
                // is disposed; the returned bitmap belongs to the caller.
                group.Dispose();
                group = null;
            }

            // Reached only when an exception was caught.
            return null;
        }

        #region Tab
        /// <summary>
        /// One group box shared by every GetTabBackground call, created on first use and
        /// reconfigured on each call.
        /// </summary>
        private static UIGroupBox m_tabGroupBox;

        /// <summary>
        /// Renders a tab background for a UITabThemeStyle at the size of targetBounds; it is static
        /// because it needs no renderer colour. Returns null on any failure.
        /// </summary>
        public static Bitmap GetTabBackground(Rectangle targetBounds, UITabThemeStyle style)
        {
            try
            {
                // Settings that stay fixed, including full alpha on the format style, are applied
                // only when the shared box is first created.
                if (m_tabGroupBox == null)
                {
                    m_tabGroupBox = new UIGroupBox();
                    m_tabGroupBox.UseThemes = true;
                    m_tabGroupBox.BackgroundStyle = BackgroundStyle.Default;
                    m_tabGroupBox.FrameStyle = FrameStyle.None;
                    m_tabGroupBox.VisualStyle = PanelVisualStyle.OfficeFlat;
                    m_tabGroupBox.OfficeColorScheme = OfficeColorScheme.Custom;
                    m_tabGroupBox.FormatStyle.Alpha = 255;
                    m_tabGroupBox.FormatStyle.BackColorAlphaMode = AlphaMode.UseAlpha;
                }

                // Size, border colour and tab style are set again on every call, because the
                // shared box keeps the previous call's settings.
                m_tabGroupBox.Width = targetBounds.Width;
                m_tabGroupBox.Height = targetBounds.Height;
                m_tabGroupBox.BorderColor = style.BackColor;

                CommonToolkit.ThemeStyleWrap.SetUIWindowTabStyle(m_tabGroupBox.FormatStyle, style);
                // Blend is inverted before use: -1 becomes 0 and any other value v becomes 1 - v,
                // so 0.25 becomes 0.75 and 0 becomes 1.
                if (style.Blend == -1)
                {
                    m_tabGroupBox.FormatStyle.Blend = 0f;

                }
                else
                {
                    m_tabGroupBox.FormatStyle.Blend = 1 - style.Blend;
                }

                // Gradient direction and fore-colour alpha mode are set after the tab style is
                // applied, so these values win over any it set.
                m_tabGroupBox.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
                m_tabGroupBox.FormatStyle.ForeColorAlphaMode = AlphaMode.UseAlpha;

                Bitmap image = new Bitmap(targetBounds.Width, targetBounds.Height);

                // Drawn at the image origin; only the size of targetBounds is used.
                UIControlRenderer.DrawToBitmap(m_tabGroupBox, image, new Rectangle(Point.Empty, targetBounds.Size));

                return image;
            }
            catch
            {

            }

            // Reached only after a caught exception; the shared box is kept for the next call.
            return null;
        }
        #endregion
        #endregion

    }

}
