/*
 * Supplies a themed TextBox and a subclass that strips disallowed characters. UITextBox takes its
 * border and text colors from the current theme when its handle is created and again on each theme
 * change. After the base handles certain window messages, it repaints its own border through the
 * window device context. It can also show a help icon with tooltip text through an ErrorProvider.
 * TextBoxFilterIllegalChars runs every text change through StringWrap.FilterText with its three
 * character sets, and when characters were removed it rewrites the text and moves the caret back
 * by one.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    [ToolboxBitmap(typeof(UITextBox), "Resources.Toolbox.UITextBox.png")]
    public class UITextBox : TextBox
    {
        #region 声明变量
        private ErrorProvider m_errorProvider;
        private UIControlRenderer m_renderer = null;
        private Font m_beforFont;
        /// <summary>
        /// Captured in the constructor so OnChangeThemeStyle can return to the original text color
        /// when the theme has no custom inner area style.
        /// </summary>
        private Color m_beforForeColor;
        private string m_information;
        #endregion

        #region 构造函数
        /// <summary>
        /// 文本框构造函数
        /// </summary>
        public UITextBox()
            : base()
        {
            this.AutoSize = true;
            m_beforFont = this.Font;
            m_beforForeColor = this.ForeColor;
            // A gray renderer is only the default until a theme supplies its own in
            // OnChangeThemeStyle.
            m_renderer = new UIControlRenderer(Color.Gray);
            m_information = string.Empty;
            m_errorProvider = new ErrorProvider();
            m_errorProvider.Icon = Properties.ControlsResources.Icon_Help;
            // The provider shows a help icon rather than an error, so it is set never to blink.
            m_errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
        }
        #endregion

        #region 属性
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        internal string Information
        {
            get { return this.m_information; }
            set
            {
                // Only the empty and non-empty transitions change the layout. Going from empty to
                // text narrows the box by 16 pixels for the icon and sets the tooltip; going back
                // to empty widens it by 16 and clears the icon. Example: at width 200, setting a
                // hint gives 184 and clearing it restores 200. Replacing one non-empty text with
                // another only stores the value. The value must not be null, since Equals is
                // called on it.
                if (m_information.Equals(string.Empty) && !value.Equals(string.Empty))
                {
                    m_information = value;
                    this.Size = new Size(Size.Width - 16, Height);
                    m_errorProvider.SetError(this, m_information);
                    m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleRight);
                }
                else if (!m_information.Equals(string.Empty) && value.Equals(string.Empty))
                {
                    this.Size = new Size(Size.Width + 16, Height);
                    m_errorProvider.Clear();
                }
                m_information = value;
            }
        }
        #endregion

        #region 导入非托管类

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);   // Arguments are of return-type IntPtr

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        #endregion

        #region 重写事件

        protected override void OnHandleCreated(EventArgs e)
        {
            // The current theme is applied before subscribing, so the box is styled even if no
            // theme change ever fires.
            OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate for the same method and target removes the one added in
            // OnHandleCreated.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            // Cleared along with the handle; only OnChangeThemeStyle assigns it again.
            this.m_renderer = null;
            base.OnHandleDestroyed(e);
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            OnChangeThemeStyle(args.ThemeStyle);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            // Read-only boxes use the control background so they look different from editable
            // ones.
            if (this.ReadOnly)
            {
                this.BackColor = SystemColors.Control;
            }
            else
            {
                this.BackColor = SystemColors.Window;
            }
        }

        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // A theme without a panel style leaves both the renderer and the text color untouched.
            if ((null != themeStyle) && (null != themeStyle.PanelStyle))
            {
                m_renderer = themeStyle.PanelStyle.ControlRenderer;
                if ((InnerAreaStyleType.Custom == themeStyle.PanelStyle.InnerAreaStyleType) && (null != themeStyle.PanelStyle.InnerAreaStyle))
                {
                    this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                }
                else
                {
                    this.ForeColor = this.m_beforForeColor;
                }
            }
        }
        
        protected override void WndProc(ref Message m)
        {//重画文本框边框
            // Base processing runs first, so the custom border is drawn over whatever the default
            // handling painted.
            base.WndProc(ref m);
            if (this.BorderStyle != BorderStyle.None)
            {
                try
                {
                    // For these messages the border is drawn on the whole-window device context,
                    // which also covers the non-client edge.
                    if ((m.Msg == 0xf || m.Msg == 0x133 || m.Msg == 0x14 || m.Msg == 0x85))
                    {
                        IntPtr hdc = GetWindowDC(m.HWnd);
                        // Without a device context nothing is drawn, and the message keeps the
                        // result the base gave it.
                        if (hdc.ToInt32() == 0)
                        {
                            return;
                        }

                        // The border is drawn only when a theme is active and its inner area style
                        // is not None. The rectangle stops one pixel short on the right and bottom
                        // so that the one-pixel pen stays inside the window.
                        if ((null != SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle) && (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None))
                        {
                            Graphics g = Graphics.FromHdc(hdc);
                            // A focused box uses the renderer's pressed color; an unfocused one
                            // uses its border color.
                            if (this.Focused)
                            {
                                System.Drawing.Pen pen = new Pen(this.m_renderer.CheckBoxPressedInnerColor1);
                                g.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
                            }
                            else
                            {
                                System.Drawing.Pen pen = new Pen(this.m_renderer.BorderColor);
                                g.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
                            }
                            g.Dispose();
                        }
                        m.Result = IntPtr.Zero;
                        // The device context is released after every attempt, whether or not
                        // anything was drawn.
                        ReleaseDC(m.HWnd, hdc);
                        return;
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// 窗口绘图引起的错误处理，其中可能还有其他未知的错误会一直被抛出
        /// 例如在进行重绘之前就退出程序时会出相应的错误
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                // A failed paint schedules another one by invalidating the control instead of
                // letting the exception escape.
                this.Invalidate();
            }
        }
        #endregion
    }

    /// <summary>
    /// 非法字符过滤输入框
    /// </summary>
    internal class TextBoxFilterIllegalChars : UITextBox
    {
        private char[] m_illegalChars;
        private char[] m_startIllegalChars;
        private char[] m_endIllegalChars;

        /// <summary>
        /// The setters ignore null or empty input, so once a set is assigned it can be replaced but
        /// not cleared. The getters return an empty string while nothing is set.
        /// </summary>
        public string IllegalChars
        {
            get 
            {
                string illegalChars = string.Empty;
                if (m_illegalChars != null)
                {
                    illegalChars = new string(m_illegalChars);
                }
                return illegalChars;
            }
            set
            {
                if (value != null && value != string.Empty)
                {
                    m_illegalChars = value.ToCharArray();
                }
            }
        }


        public string StartIllegalChars
        {
            get
            {
                string startIllegalChars = string.Empty;
                if (m_startIllegalChars != null)
                {
                    startIllegalChars = new string(m_startIllegalChars);
                }
                return startIllegalChars;
            }
            set
            {
                if (value != null && value != string.Empty)
                {
                    m_startIllegalChars = value.ToCharArray();
                }
            }
        }


        public string EndIllegalChars
        {
            get
            {
                string endIllegalChars = string.Empty;
                if (m_endIllegalChars != null)
                {
                    endIllegalChars = new string(m_endIllegalChars);
                }
                return endIllegalChars;
            }
            set
            {
                if (value != null && value != string.Empty)
                {
                    m_endIllegalChars = value.ToCharArray();
                }
            }
        }

        /// <summary>
        /// Carries the caret position across the nested OnTextChanged call caused by assigning
        /// Text; -1 means there is nothing to restore.
        /// </summary>
        private int m_selectionStart = -1;

        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                String filteredText = SuperMap.Desktop.CommonToolkit.StringWrap.FilterText(this.Text, this.m_illegalChars, this.m_startIllegalChars, this.m_endIllegalChars);

                // When filtering changed the text, the caret target becomes one before the current
                // caret, and assigning Text re-enters this method. Example: if FilterText removes
                // '*', typing it after 'ab' gives 'ab*' with the caret at 3. The target becomes 2
                // and Text becomes 'ab'; the nested call sets the caret to 2 and resets the marker
                // without raising TextChanged. The outer call then finds -1 and raises TextChanged
                // once.
                if (filteredText != this.Text)
                {
                    // With the caret at 0 the target is -1, so no caret position is restored in
                    // that case.
                    this.m_selectionStart = base.SelectionStart - 1;

                    this.Text = filteredText;
                }

                if (this.m_selectionStart > -1)
                {
                    // 当前插入符后有非法字符删除后，记录插入符， 以保持插入符不会变化
                    base.SelectionStart = this.m_selectionStart;
                    this.m_selectionStart = -1;
                }
                else
                {
                    base.OnTextChanged(e);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace, and the text stays as it was at
                // that point.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }




}
