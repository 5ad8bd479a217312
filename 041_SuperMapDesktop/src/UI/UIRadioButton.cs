/*
 * Radio button that makes its background transparent when its handle is created and again whenever
 * the desktop theme style changes. It subscribes to CommonToolkit.ThemeStyleChangedEvent when the
 * handle is created and unsubscribes when the handle is destroyed, so a recreated handle does not
 * leave a second subscription. Exceptions thrown during painting are caught, and the control asks
 * to be repainted.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// UI 单选按钮
    /// <para>
    /// Linux 下，RadioButton 原始背景色无法获取，导致透明色为灰色调，
    /// 所以将 RadioButton 的透明色改成控件原始背景色，达到控件透明的效果;
    /// </para>
    /// <para>同时，创建 RadioButton控件时，相应的改变主题风格</para>
    /// </summary>
    [ToolboxBitmap(typeof(UIRadioButton), "Resources.Toolbox.UIRadioButton.png")]
    public class UIRadioButton : RadioButton
    {
        /// <summary>
        /// 控件创建之前背景色
        /// </summary>
        private Color m_ornBackColor;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UIRadioButton()
        {
            // The colour is captured before any theme handling sets BackColor to Transparent.
            m_ornBackColor = this.BackColor;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The current style is applied before subscribing, so the control looks right even if
            // no change event ever fires.
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);

            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate built from the same method on the same instance is equal to the one
            // added earlier, so this removes the earlier subscription.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);

            base.OnHandleDestroyed(e);
        }

        //当主题风格发生改变时，刷新背景色
        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // The style argument is ignored here. Any style gives a transparent background;
            // subclasses can override this to use the style.
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                // Any exception from base painting is swallowed and a new paint is queued.
                this.Invalidate();
            }
        }
    }
}
