/*
 * Describes the text look of a caption as a foreground colour and a font, and lets two such
 * descriptions be compared by value through Equals instead of by reference.
 */
using System;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// UICaption主题
    /// </summary>
    public class UICaptionThemeStyle : IValueEquals
    {
        private Color m_foreColor;
        private Font m_font;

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
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }

        public UICaptionThemeStyle()
        {
            // The default caption font is 9-point regular, with the family name read from the core
            // resource strings.
            this.Font = new Font(SuperMap.Desktop.Properties.CoreResources.String_Font_SimSun, 9, FontStyle.Regular);
            this.ForeColor = ColorTranslator.FromHtml("#000000");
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

            // The runtime types must match exactly, so a subclass instance never equals a base
            // instance, and the casts to UICaptionThemeStyle below can never yield null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Two null fonts count as equal. A null font on one side only returns false before
            // Font.Equals could be called on null.
            if (this.m_font == null)
            {
                if ((obj as UICaptionThemeStyle).m_font != null)
                {
                    return false;
                }

                return this.m_foreColor == (obj as UICaptionThemeStyle).m_foreColor;
            }

            return this.m_foreColor == (obj as UICaptionThemeStyle).m_foreColor
                && this.m_font.Equals((obj as UICaptionThemeStyle).m_font);
        }
    }
}
