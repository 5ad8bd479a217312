/*
 * A panel that follows the desktop theme. It records its starting font and fore color, then on
 * every theme change or parent change it either applies the theme's panel inner-area style or
 * falls back to those saved values. Its subscription to the shared theme-changed event is made in
 * the constructor and renewed when the handle is created. The subscription is dropped when the
 * handle is destroyed or the panel is disposed, so a panel holds at most one subscription.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用户界面面板控件 
    /// </summary>
    [ToolboxBitmap(typeof(SuperMap.Desktop.UI.UIPanel), "Resources.Toolbox.UIPanel.png")]
    public class UIPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 原始的字体
        /// </summary>
        protected Font m_originalFont;
        /// <summary>
        /// 原始颜色
        /// </summary>
        protected Color m_originalColor;

        /// <summary>
        /// 初始化 <see cref="UIPanel" /> 类的新实例。
        /// </summary>
        public UIPanel()
        {
            // Double buffering reduces flicker, and a transparent background lets the parent show
            // through.
            this.DoubleBuffered = true;
            this.BackColor = Color.Transparent;
            if (this.Font != null)
            {
                // The font is captured at construction, before any theme is applied, so
                // OnChangeThemeStyle can restore it when the theme has no inner-area style.
                m_originalFont = this.Font;
            }
            else
            {
                m_originalFont = SystemFonts.DialogFont;
            }

            // A fresh field equals Color.Empty, so the else branch runs. Both branches store the
            // current ForeColor.
            if (m_originalColor != Color.Empty)
            {
                m_originalColor = this.ForeColor;
            }
            else
            {
                m_originalColor = m_originalColor = this.ForeColor;
            }

            // The handler is also subscribed in OnHandleCreated, where removing it first keeps it
            // to a single attachment.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
        }

        /// <summary>
        /// 取消界面风格事件的订阅,并调用基类的Dispose方法。
        /// </summary>
        /// <param name="disposing">如果为“true”，则为释放托管资源和非托管资源；“false”仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// 父容器发生变化之后发生
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                // The current theme is applied whenever the panel gets a new parent, not only when
                // the theme changes.
                OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        /// <summary>
        /// 绑定句柄之后发生,绑定句柄之后再订阅消息,确保不会绑定多次
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Removing a handler that is not attached does nothing, so this remove-then-add leaves
            // exactly one copy attached however often the handle is created.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 销毁句柄之前发生,先把消息订阅资源释放
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// 界面风格改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            OnChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 改变当前的风格
        /// </summary>
        /// <param name="themeStyle">主题风格</param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // When the panel should not take its own font, ResetFont and ResetForeColor clear its
            // local values so it inherits from its parent again. No theme value is applied.
            if (!CommonToolkit.NeedChangedSelfFont(this))
            {
                this.ResetFont();
                this.ResetForeColor();
                return;
            }
            // A null theme or a null panel style leaves the font and color untouched.
            if (themeStyle != null && themeStyle.PanelStyle != null)
            {
                // The theme's inner-area font and color are used only when the style type is
                // InnerAreaStyle and that style exists. Otherwise the values saved in the
                // constructor are restored.
                if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.InnerAreaStyle && themeStyle.PanelStyle.InnerAreaStyle != null)
                {
                    this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                    this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                }
                else
                {
                    this.Font = m_originalFont;
                    this.ForeColor = m_originalColor;
                }
            }
        }

        /// <summary>
        /// 描画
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
                // An exception in base painting is swallowed, and a fresh repaint is requested in
                // its place.
                this.Invalidate();
            }
        }
    }
}
