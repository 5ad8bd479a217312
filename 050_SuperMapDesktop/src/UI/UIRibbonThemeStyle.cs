/*
 * Defines the ribbon theme: colours and two fonts for the ribbon itself, plus nested styles for
 * the ribbon tabs and the backstage menu. Each class sets its defaults in its constructor and
 * implements IValueEquals, so a theme can be checked for changes by comparing values. The ribbon's
 * Equals hands the tab style to ThemeStyle.ThemeEquals. Either font may be null, so Equals
 * branches on which fonts are null before it calls Font.Equals.
 */
using System;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Ribbon主题
    /// </summary>
    public class UIRibbonThemeStyle : IValueEquals
    {
        /// <summary>
        /// These field initializers are placeholder colours; the constructor replaces them with the
        /// hex values below.
        /// </summary>
        private Color m_backColor = Color.Blue;
        private Color m_foreColor = Color.DarkBlue;
        private Color m_foreColorDark = Color.DarkBlue;
        private Color m_foreColorLight = Color.DarkBlue;
        /// <summary>
        /// Holds the main font and the title font. Either may be null, and Equals handles that
        /// without calling methods on a null font.
        /// </summary>
        private Font m_font;
        private Font m_titleFont;

        /// <summary>
        /// The nested styles are created up front, so RibbonTabStyle and BackstageMenu are non-null
        /// unless a caller assigns null.
        /// </summary>
        private UIRibbonTabThemeStyle m_ribbonTab = new UIRibbonTabThemeStyle();
        private UIBackstageMenuThemeStyle m_backstageMenu = new UIBackstageMenuThemeStyle();

        /// <summary>
        /// 
        /// </summary>
        public UIRibbonThemeStyle()
        {
            m_backColor = ColorTranslator.FromHtml("#7DB6FB");
            m_foreColor = ColorTranslator.FromHtml("#000000");
            // The dark and light foreground colours share the same default, #15428B, so they
            // differ only once a caller sets one of them.
            m_foreColorDark = ColorTranslator.FromHtml("#15428B");
            m_foreColorLight = ColorTranslator.FromHtml("#15428B");
            // Both fonts are 8.25-point with the family name from the core resources; the title
            // font differs only in being bold.
            this.Font = new Font(SuperMap.Desktop.Properties.CoreResources.String_Font_SegoeUI, 8.25f, System.Drawing.FontStyle.Regular);
            this.TitleFont = new Font(SuperMap.Desktop.Properties.CoreResources.String_Font_SegoeUI, 8.25f, System.Drawing.FontStyle.Bold);
            this.RibbonTabStyle = new UIRibbonTabThemeStyle();
        }

        #region 属性

        /// <summary>
        /// 
        /// </summary>
        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Color ForeColorDark
        {
            get { return m_foreColorDark; }
            set { m_foreColorDark = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Color ForeColorLight
        {
            get { return m_foreColorLight; }
            set { m_foreColorLight = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public UIRibbonTabThemeStyle RibbonTabStyle
        {
            get { return m_ribbonTab; }
            set { m_ribbonTab = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public UIBackstageMenuThemeStyle BackstageMenu
        {
            get { return m_backstageMenu; }
            set { m_backstageMenu = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Font TitleFont
        {
            get { return m_titleFont; }
            set { m_titleFont = value; }
        }
        #endregion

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

            // The runtime types must match exactly, so the casts to UIRibbonThemeStyle below never
            // give null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Four branches cover every null combination of the two fonts, so Font.Equals is only
            // ever called on a non-null font. A null font on one side with a font on the other
            // returns false in every branch.
            if (this.m_font == null && this.m_titleFont == null)
            {
                if ((obj as UIRibbonThemeStyle).m_font != null || (obj as UIRibbonThemeStyle).m_titleFont != null)
                {
                    return false;
                }

                // When both fonts are null on each side, only the colours and the ribbon tab style
                // decide. Colours use Color's == operator, which also tells named colours apart,
                // so Color.DarkBlue does not match the same ARGB value built with FromArgb.
                return this.m_backColor == (obj as UIRibbonThemeStyle).m_backColor
                    && this.m_foreColor == (obj as UIRibbonThemeStyle).m_foreColor
                    && this.m_foreColorDark == (obj as UIRibbonThemeStyle).m_foreColorDark
                    && this.m_foreColorLight == (obj as UIRibbonThemeStyle).m_foreColorLight
                    && ThemeStyle.ThemeEquals(this.m_ribbonTab, (obj as UIRibbonThemeStyle).m_ribbonTab);
            }
            else if (this.m_font == null)
            {
                // Here only the main font is null, so the title font must exist and match.
                // Font.Equals returns false when the other title font is null.
                if ((obj as UIRibbonThemeStyle).m_font != null)
                {
                    return false;
                }

                return this.m_backColor == (obj as UIRibbonThemeStyle).m_backColor
                    && this.m_foreColor == (obj as UIRibbonThemeStyle).m_foreColor
                    && this.m_foreColorDark == (obj as UIRibbonThemeStyle).m_foreColorDark
                    && this.m_foreColorLight == (obj as UIRibbonThemeStyle).m_foreColorLight
                    && ThemeStyle.ThemeEquals(this.m_ribbonTab, (obj as UIRibbonThemeStyle).m_ribbonTab)
                    && this.m_titleFont.Equals((obj as UIRibbonThemeStyle).m_titleFont);
            }
            else if (this.m_titleFont == null)
            {
                // This is the mirror case: the title font is null on this side and the main font
                // is present.
                if ((obj as UIRibbonThemeStyle).m_titleFont != null)
                {
                    return false;
                }

                return this.m_backColor == (obj as UIRibbonThemeStyle).m_backColor
                                    && this.m_foreColor == (obj as UIRibbonThemeStyle).m_foreColor
                                    && this.m_foreColorDark == (obj as UIRibbonThemeStyle).m_foreColorDark
                                    && this.m_foreColorLight == (obj as UIRibbonThemeStyle).m_foreColorLight
                                    && ThemeStyle.ThemeEquals(this.m_ribbonTab, (obj as UIRibbonThemeStyle).m_ribbonTab)
                                    && this.m_font.Equals((obj as UIRibbonThemeStyle).m_font);
            }
            // Both fonts are present, and each is compared with Font.Equals, which checks the
            // font's properties rather than the reference.
            return this.m_backColor == (obj as UIRibbonThemeStyle).m_backColor
                && this.m_foreColor == (obj as UIRibbonThemeStyle).m_foreColor
                && this.m_foreColorDark == (obj as UIRibbonThemeStyle).m_foreColorDark
                && this.m_foreColorLight == (obj as UIRibbonThemeStyle).m_foreColorLight
                && ThemeStyle.ThemeEquals(this.m_ribbonTab, (obj as UIRibbonThemeStyle).m_ribbonTab)
                && this.m_font.Equals((obj as UIRibbonThemeStyle).m_font)
                && this.m_titleFont.Equals((obj as UIRibbonThemeStyle).m_titleFont);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class UIRibbonTabThemeStyle : IValueEquals
    {
        /// <summary>
        /// Ribbon tab text colour; the constructor overwrites this initializer value with #15428B.
        /// </summary>
        private Color m_foreColor = Color.Blue;
        private Color m_contextualTabBackColor;
        /// <summary>
        /// The style flags are kept as four separate booleans rather than one FontStyle, and all
        /// four start as false.
        /// </summary>
        private bool m_fontBold;
        private bool m_fontItalic;
        private bool m_fontStrikeout;
        private bool m_fontUnderline;

        /// <summary>
        /// 
        /// </summary>
        public Color ContextualTabBackColor
        {
            get { return m_contextualTabBackColor; }
            set { m_contextualTabBackColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool FontBold
        {
            get { return m_fontBold; }
            set { m_fontBold = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool FontItalic
        {
            get { return m_fontItalic; }
            set { m_fontItalic = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool FontStrikeout
        {
            get { return m_fontStrikeout; }
            set { m_fontStrikeout = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool FontUnderline
        {
            get { return m_fontUnderline; }
            set { m_fontUnderline = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public UIRibbonTabThemeStyle()
        {
            m_fontBold = false;
            m_fontItalic = false;
            m_fontStrikeout = false;
            m_fontUnderline = false;
            m_foreColor = ColorTranslator.FromHtml("#15428B");
            // The contextual tab background defaults to #2E8AF1, which is separate from the
            // ribbon's own back colour.
            m_contextualTabBackColor = ColorTranslator.FromHtml("#2E8AF1");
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

            // GetType equality rejects subclasses, and the reference check that follows returns
            // early for the same instance.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // This is a value comparison over all six fields: the four style flags, the text
            // colour and the contextual tab back colour.
            return this.m_fontBold == (obj as UIRibbonTabThemeStyle).m_fontBold
                && this.m_fontItalic == (obj as UIRibbonTabThemeStyle).m_fontItalic
                && this.m_fontStrikeout == (obj as UIRibbonTabThemeStyle).m_fontStrikeout
                && this.m_fontUnderline == (obj as UIRibbonTabThemeStyle).m_fontUnderline
                && this.m_foreColor == (obj as UIRibbonTabThemeStyle).m_foreColor
                && this.m_contextualTabBackColor == (obj as UIRibbonTabThemeStyle).m_contextualTabBackColor;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class UIBackstageMenuThemeStyle : IValueEquals
    {
        /// <summary>
        /// This colour is the backstage menu's only setting, and it is the only thing Equals
        /// compares.
        /// </summary>
        private Color m_backColor;

        /// <summary>
        /// 
        /// </summary>
        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }

        public UIBackstageMenuThemeStyle()
        {
            // The default is fully opaque (alpha 255), with red 48, green 152 and blue 219.
            this.m_backColor = Color.FromArgb(255, 48, 152, 219);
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

            // The runtime types must match exactly, so the cast below never yields null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return this.m_backColor == (obj as UIBackstageMenuThemeStyle).m_backColor;
        }
    }
}
