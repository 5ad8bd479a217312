/*
 * Holds how one tab is painted in one state: two background colours for a gradient with a blend
 * factor for each, a font and a foreground colour. The constructor sets all six fields, and Equals
 * compares them by value, treating the font as optional.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 标签主题
    /// </summary>
    public class UITabThemeStyle : IValueEquals
    {
        private Color m_backColor;
        private Color m_backColorGradient;
        /// <summary>
        /// Both blend factors start at -1.0, the value named in the DefaultValue attributes, and
        /// the constructor then sets them to 0.5. Designer tools compare against the attribute
        /// value when they decide whether a property has been changed.
        /// </summary>
        private float m_blend = -1.0f;
        private float m_blendGradient = -1.0f;
        private Font m_font;
        private Color m_foreColor;

        /// <summary>
        /// 
        /// </summary>
        public UITabThemeStyle()
        {
            // The defaults give a gradient from #BFDBFF to #1F497D, a 9-point font whose family
            // name comes from the core resources, and black text.
            m_backColor = ColorTranslator.FromHtml("#BFDBFF");
            m_backColorGradient = ColorTranslator.FromHtml("#1F497D");
            m_blend = 0.5f;
            m_blendGradient = 0.5f;
            m_font = new Font(SuperMap.Desktop.Properties.CoreResources.String_Font_MicrosoftYaHei, 9);
            // Color.Black is a named colour, so Equals will not match it against an unnamed colour
            // with the same ARGB value, such as one from ColorTranslator.FromHtml("#000000").
            m_foreColor = Color.Black;
        }

        /// <summary>
        /// Sets the Background color of this object.
        /// </summary>
        [Description("Represents the background color of the UIFormatStyle.")]
        public Color BackColor
        {
            get
            {
                return this.m_backColor;
            }
            set
            {
                this.m_backColor = value;
            }
        }

        /// <summary>
        /// Represents the background color used in a linear gradient pattern.
        /// </summary>
        [Description("Represents the background color used in a linear gradient pattern.")]
        public Color BackColorGradient
        {
            get
            {
                return this.m_backColorGradient;
            }
            set
            {
                this.m_backColorGradient = value;
            }
        }

        /// <summary>
        /// Indicates the percentage of the Window color to blend with the BackColor.
        /// </summary>
        [DefaultValue(-1.0f)]
        [Description("Indicates the percentage of the Window color to blend with the BackColor.")]
        public float Blend
        {
            get
            {
                return this.m_blend;
            }
            set
            {
                this.m_blend = value;
            }
        }

        /// <summary>
        /// Indicates the percentage of the Window color to blend with the BackColorGradient.
        /// </summary>
        [DefaultValue(-1.0f)]
        [Description("Indicates the percentage of the Window color to blend with the BackColorGradient.")]
        public float BlendGradient
        {
            get
            {
                return this.m_blendGradient;
            }
            set
            {
                this.m_blendGradient = value;
            }
        }

        /// <summary>
        /// Represent the font used to draw a text.
        /// </summary>
        [Description("Represent the font used to draw a text.")]
        [DefaultValue("")]
        public Font Font
        {
            get
            {
                return m_font;
            }
            set
            {
                m_font = value;
            }
        }

        /// <summary>
        /// Sets the Foreground color of this object.
        /// </summary>
        [Description("Specifies the foreground color of the UIFormatStyle.")]
        public Color ForeColor
        {
            get
            {
                return this.m_foreColor;
            }
            set
            {
                this.m_foreColor = value;
            }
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

            // The runtime types must match exactly, so the casts to UITabThemeStyle below never
            // yield null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // A null font on both sides is a match and skips the font. A null font on one side
            // only returns false, so Font.Equals is never called on null.
            if (this.m_font == null)
            {
                if ((obj as UITabThemeStyle).m_font != null)
                {
                    return false;
                }

                // Blend factors are floats compared exactly, so 0.5f and a value such as 0.50001f
                // count as different themes.
                return this.m_backColor == (obj as UITabThemeStyle).m_backColor
                    && this.m_backColorGradient == (obj as UITabThemeStyle).m_backColorGradient
                    && this.m_foreColor == (obj as UITabThemeStyle).m_foreColor
                    && this.m_blend == (obj as UITabThemeStyle).m_blend
                    && this.m_blendGradient == (obj as UITabThemeStyle).m_blendGradient;
            }

            // All five value fields must match, and then Font.Equals compares the fonts'
            // properties. If the other font is null, the result is false.
            return this.m_backColor == (obj as UITabThemeStyle).m_backColor
                && this.m_backColorGradient == (obj as UITabThemeStyle).m_backColorGradient
                && this.m_foreColor == (obj as UITabThemeStyle).m_foreColor
                && this.m_blend == (obj as UITabThemeStyle).m_blend
                && this.m_blendGradient == (obj as UITabThemeStyle).m_blendGradient
                && this.m_font.Equals((obj as UITabThemeStyle).m_font);
        }
    }
}
