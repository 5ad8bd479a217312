/*
 * Shows a Janus combo box in Office 2007 style that follows the application's ribbon theme. It
 * applies the current theme at construction, recolors on every theme change and unsubscribes on
 * Dispose. It never opens an empty drop-down, and DropList tells whether the last open attempt
 * went ahead.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 为了显示Ribbon样式下拉列表框
    /// </summary>
    class MyComboBox : Janus.Windows.EditControls.UIComboBox
    {
        /// <summary>
        /// Starts true; each drop-down attempt overwrites it with whether the list actually opened.
        /// </summary>
        private bool m_dropList;

        public MyComboBox()
        {
            VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_dropList = true;

            // A null current theme skips the initial coloring; later theme changes still arrive
            // through the subscription below.
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
            CommonToolkit.ThemeStyleChangedEvent += new UI.ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        private void _Toolkit_ThemeStyleChangedEvent(object sender, UI.ThemeStyleChangedEventArgs args)
        {
            ChangeThemeStyle(args.ThemeStyle);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Removes the handler from the toolkit event so theme changes no longer reach this
            // disposed control.
            CommonToolkit.ThemeStyleChangedEvent -= new UI.ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        protected void ChangeThemeStyle(UI.ThemeStyle themeStyle)
        {
            this.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom ;
            this.OfficeCustomColor = themeStyle.RibbonStyle.BackColor;
            this.ForeColor = themeStyle.RibbonStyle.ForeColorDark;
        }

        /// <summary>
        /// 下拉列表框是否能显示
        /// </summary>
        internal bool DropList
        {
            get
            {
                return this.m_dropList;
            }
        }

        /// <summary>
        /// 以下拉列表框的形式显示控件。
        /// </summary>
        /// <param name="setCapture">如果为true，则获取鼠标捕获;否则，为false。</param>
        protected override void DropListControl(bool setCapture)
        {
            // With zero items the base drop-down is never opened, and DropList reports false until
            // a later attempt with items succeeds.
            if (this.Items.Count > 0)
            {
                base.DropListControl(setCapture);
                this.m_dropList = true;
            }
            else
            {
                this.m_dropList = false;
            }
        }
    }
}
