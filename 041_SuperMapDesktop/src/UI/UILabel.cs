/*
 * Provides a label with a transparent default background that takes part in theme changes. When
 * its handle is created, it applies the current theme and subscribes to the static theme-changed
 * event; Dispose removes the subscription. OnChangeThemeStyle is empty here and is where
 * subclasses react. Paint exceptions are caught and a repaint is requested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    ///控件库公共Label控件，
    /// 一些默认属性的设置是为了便于开发页面UI的时候可以随时随地拖动调整标签控件的位置与控件的大小，
    /// 而不用考虑背景颜色和光标中心问题。
    /// 
    /// 设置：BackColor=Transparent，用以解决界面其他有背景的控件背景图片的变换不会导致标签文本背景位置不对的问题
    /// </summary>
    [ToolboxBitmap(typeof(UILabel), "Resources.Toolbox.UILabel.png")]
    public class UILabel : Label
    {
        public UILabel()
            : base()
        {
            // Default采用透明，以免和界面的背景影响
            this.BackColor = Color.Transparent;
            // This is read after BackColor was set, so it holds Transparent.
            m_originalBackColor = base.BackColor;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += OnThemeStyleChanged;
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing from the static event drops its reference to this label.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= OnThemeStyleChanged;
            base.Dispose(disposing);
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            OnChangeThemeStyle(args.ThemeStyle);
        }

        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {

        }

        #region 布局

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                // A paint failure schedules another paint instead of propagating.
                this.Invalidate();
            }
        }

        private Color m_originalBackColor;
        #endregion
    }
}
