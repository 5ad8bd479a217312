/*
 * Bundles the four tab styles used for a tab's states: Normal, Hot, Pressed and Selected, each an
 * independent UITabThemeStyle. Two bundles are compared state by state through
 * ThemeStyle.ThemeEquals, stopping at the first state that differs.
 */
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 标签主题集合
    /// </summary>
    public class UITabThemeStyles : IValueEquals
    {
        private UITabThemeStyle m_formatStyle;
        private UITabThemeStyle m_hotFormatStyle;
        private UITabThemeStyle m_pressedFormatStyle;
        private UITabThemeStyle m_selectedFormatStyle;

        /// <summary>
        ///
        /// </summary>
        public UITabThemeStyle Normal
        {
            get { return m_formatStyle; }
            set { m_formatStyle = value; }
        }

        /// <summary>
        ///
        /// </summary>
        public UITabThemeStyle Hot
        {
            get { return m_hotFormatStyle; }
            set { m_hotFormatStyle = value; }
        }

        /// <summary>
        ///
        /// </summary>
        public UITabThemeStyle Pressed
        {
            get { return m_pressedFormatStyle; }
            set { m_pressedFormatStyle = value; }
        }

        /// <summary>
        ///
        /// </summary>
        public UITabThemeStyle Selected
        {
            get { return m_selectedFormatStyle; }
            set { m_selectedFormatStyle = value; }
        }

        public UITabThemeStyles()
        {
            // Each state gets its own instance, so changing Hot does not alter Normal, even though
            // all four start with identical defaults.
            this.m_formatStyle = new UITabThemeStyle();
            this.m_hotFormatStyle = new UITabThemeStyle();
            this.m_pressedFormatStyle = new UITabThemeStyle();
            this.m_selectedFormatStyle = new UITabThemeStyle();
        }

        /// <summary>
        /// 两个对象是否是相同的对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals(IValueEquals obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The exact type check comes first, then a reference check, so comparing an object
            // with itself returns true without visiting the four states.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The setters accept any value, including null, and ThemeStyle.ThemeEquals decides how
            // a null state compares.
            return ThemeStyle.ThemeEquals(this.m_formatStyle, (obj as UITabThemeStyles).m_formatStyle)
                && ThemeStyle.ThemeEquals(this.m_hotFormatStyle, (obj as UITabThemeStyles).m_hotFormatStyle)
                && ThemeStyle.ThemeEquals(this.m_pressedFormatStyle, (obj as UITabThemeStyles).m_pressedFormatStyle)
                && ThemeStyle.ThemeEquals(this.m_selectedFormatStyle, (obj as UITabThemeStyles).m_selectedFormatStyle);
        }
    }
}
