/*
 * Holds the settings for painting the inner area of a panel: background colours with a gradient
 * mode and blend factors, an optional background image loaded from a file, a font, a foreground
 * colour and an opacity. The constructor gives every field a default value. SetBackgroundImage is
 * the only member that changes the image and its path, and it keeps the two in step. Equals
 * compares two instances field by field, so callers can tell whether a theme really changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// UIPanel内部区域主题
    /// </summary>
    public class UIInnerThemeStyle : IValueEquals
    {
        /// <summary>
        /// Path of the file behind m_image. It is empty when no image is set, and Equals compares
        /// this path instead of the image object itself.
        /// </summary>
        private string m_strImagePath = string.Empty;

        private Color m_backColor;
        private Color m_backColorGradient;
        private BackgroundGradientMode m_backgroundGradientMode;
        /// <summary>
        /// The loaded image is read-only from outside and is replaced only through
        /// SetBackgroundImage.
        /// </summary>
        private Image m_image;
        private BackgroundImageDrawMode m_backgroundImageDrawMode;
        private float m_blend;
        private float m_blendGradient;
        private Font m_font;
        private Color m_foreColor;
        /// <summary>
        /// Starts at 100, the fully opaque end of the scale given on Opacity.
        /// </summary>
        private int m_opacity = 100;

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
        /// Specifies if a linear gradient will be applied and its direction.
        /// </summary>
        [Description("Specifies if a linear gradient will be applied and its direction.")]
        public BackgroundGradientMode BackgroundGradientMode
        {
            get
            {
                return this.m_backgroundGradientMode;
            }
            set
            {
                this.m_backgroundGradientMode = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public Image BackgroundImage
        {
            get
            {
                return m_image;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public BackgroundImageDrawMode BackgroundImageDrawMode
        {
            get
            {
                return m_backgroundImageDrawMode;
            }
            set
            {
                m_backgroundImageDrawMode = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string BackgroundImagePath
        {
            // There is no setter, so the path cannot drift away from the image; change both
            // through SetBackgroundImage.
            get
            {
                return m_strImagePath;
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
        /// 
        /// </summary>
        [Description("0完全透明，100完全不透明")]
        public int Opacity
        {
            get
            {
                return m_opacity;
            }
            set
            {
                m_opacity = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public UIInnerThemeStyle()
        {
            this.m_opacity = 100;
            // The default background is a diagonal gradient from #BCDAFC to #FFFFFF, with both
            // blend factors at 0.5 and no background image.
            this.m_backColor = ColorTranslator.FromHtml("#BCDAFC");
            this.m_backColorGradient = ColorTranslator.FromHtml("#FFFFFF");
            this.m_backgroundGradientMode = BackgroundGradientMode.DiagonalBackwards;
            this.m_backgroundImageDrawMode = BackgroundImageDrawMode.None;

            this.m_blend = 0.5f;
            this.m_blendGradient = 0.5f;

            this.m_font = SystemFonts.DialogFont;
            // The font kept is 9-point regular with its family name taken from the core resources,
            // so Font is non-null until a caller assigns null.
            this.m_font = new Font(SuperMap.Desktop.Properties.CoreResources.String_Font_SimSun, 9, FontStyle.Regular);

            this.m_foreColor = ColorTranslator.FromHtml("#000000");
        }

        /// <summary>
        /// 位置设置背景图
        /// </summary>
        /// <param name="strImagePath"></param>
        /// <returns></returns>
        public bool SetBackgroundImage(string strImagePath)
        {
            // Returns true when the image was cleared or loaded, and false when Image.FromFile
            // throws. In the failing case m_image is never assigned, so the previous image and
            // path stay as they were.
            try
            {
                // Null and the empty string both mean "clear": the image and path are reset and
                // the call counts as a success, so SetBackgroundImage(null) is how a background is
                // removed.
                if (strImagePath == null || strImagePath.Equals(""))
                {
                    this.m_image = null;
                    m_strImagePath = "";
                    return true;
                }

                // Image.FromFile throws for a missing file or an unreadable image format, and the
                // empty catch below turns either case into a false result.
                this.m_image = Image.FromFile(strImagePath);
                if (this.m_image == null)
                {
                    return false;
                }

                // The path is stored only after the load succeeded, so BackgroundImagePath names
                // the file the current image came from, or is empty when there is no image.
                m_strImagePath = strImagePath;
                return true;
            }
            catch
            {

            }
            return false;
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

            // The runtime types must match exactly, so a derived class never equals this one and
            // the casts below are never null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // A null font on both sides counts as a match and leaves the font out of the
            // comparison. A null font on one side only returns false.
            if (this.m_font == null)
            {
                if ((obj as UIInnerThemeStyle).m_font != null)
                {
                    return false;
                }

                // Colours use Color's == operator, which also checks whether a colour is named, so
                // Color.Black and a colour parsed from "#000000" count as different. Blend factors
                // are compared as exact floats.
                return this.m_opacity == (obj as UIInnerThemeStyle).m_opacity
                    && this.m_backColor == (obj as UIInnerThemeStyle).m_backColor
                    && this.m_backColorGradient == (obj as UIInnerThemeStyle).m_backColorGradient
                    && this.m_backgroundGradientMode == (obj as UIInnerThemeStyle).m_backgroundGradientMode
                    && this.m_foreColor == (obj as UIInnerThemeStyle).m_foreColor
                    && this.m_blend == (obj as UIInnerThemeStyle).m_blend
                    && this.m_blendGradient == (obj as UIInnerThemeStyle).m_blendGradient
                    && this.m_strImagePath == (obj as UIInnerThemeStyle).m_strImagePath
                    && this.m_backgroundImageDrawMode == (obj as UIInnerThemeStyle).m_backgroundImageDrawMode;
            }

            // These are the same checks as in the null-font branch plus Font.Equals, which
            // compares the fonts' properties rather than their references. The background image is
            // matched by its path only.
            return this.m_opacity == (obj as UIInnerThemeStyle).m_opacity
                 && this.m_backColor == (obj as UIInnerThemeStyle).m_backColor
                 && this.m_backColorGradient == (obj as UIInnerThemeStyle).m_backColorGradient
                 && this.m_backgroundGradientMode == (obj as UIInnerThemeStyle).m_backgroundGradientMode
                 && this.m_foreColor == (obj as UIInnerThemeStyle).m_foreColor
                 && this.m_blend == (obj as UIInnerThemeStyle).m_blend
                 && this.m_blendGradient == (obj as UIInnerThemeStyle).m_blendGradient
                 && this.m_font.Equals((obj as UIInnerThemeStyle).m_font)
                 && this.m_strImagePath == (obj as UIInnerThemeStyle).m_strImagePath
                 && this.m_backgroundImageDrawMode == (obj as UIInnerThemeStyle).m_backgroundImageDrawMode;
        }
    }
}
