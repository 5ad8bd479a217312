/*
 * Wraps a Janus ButtonBarFormatStyle and exposes its formatting settings, such as colors,
 * gradient, blend, font and alpha, as properties that read and write straight through to the
 * wrapped object. Two property kinds convert between this library's BackgroundGradientMode and
 * TriState enums and the Janus enums of the same names by numeric cast. The Reset and
 * ShouldSerialize methods forward to the Janus object as well, and the DefaultValue attributes
 * give the Windows Forms designer the value it compares against.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用户界面按钮栏格式样式
    /// </summary>
    public class UIButtonBarFormatStyle
    {
        /// <summary>
        /// Equals the DefaultValue(-1) declared on Alpha.
        /// </summary>
        internal const int AlphaEmpty = -1;
        /// <summary>
        /// The only state; every property and method reads or changes this Janus object.
        /// </summary>
        private ButtonBarFormatStyle m_style;

        internal UIButtonBarFormatStyle(ButtonBarFormatStyle style)
        {
            // Keeps the given style itself, so changes made through this wrapper appear on
            // everything else that holds that same style.
            this.m_style = style;
        }

        internal ButtonBarFormatStyle InternalObject
        {
            // Lets other classes in the assembly reach the Janus object, as the copy constructor
            // below does.
            get { return this.m_style; }
        }

        /// <summary>
        /// 复制格式样式
        /// </summary>
        /// <param name="baseStyle">基础样式</param>
        public UIButtonBarFormatStyle(UIButtonBarFormatStyle baseStyle)
        {
            // Wraps a newly constructed Janus style built from the base's inner object rather than
            // the same instance. A null baseStyle throws NullReferenceException.
            this.m_style = new ButtonBarFormatStyle(baseStyle.InternalObject);
        }

        /// <summary>
        /// 透明度大小
        /// </summary>
        [Description("Gets or sets a value specifying the level of alpha (transparency).")]
        [DefaultValue(-1)]
        public int Alpha
        {
            get
            {
                return this.m_style.Alpha;
            }
            set
            {
                // No range check here; the value goes to Janus unchanged.
                this.m_style.Alpha = value;
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        [Description("The background color for this ButtonBarFormatStyle.")]
        public Color BackColor
        {
            get
            {
                return this.m_style.BackColor;
            }
            set
            {
                this.m_style.BackColor = value;
            }
        }

        /// <summary>
        /// 背景颜色透明度大小
        /// </summary>
        [Description("Specifies the level of alpha (transparency) to use in the background.")]
        internal AlphaMode BackColorAlphaMode
        {
            get
            {
                // Internal, unlike the color properties it pairs with, so only this assembly
                // reaches the Janus alpha modes.
                return this.m_style.BackColorAlphaMode;
            }
            set
            {
                this.m_style.BackColorAlphaMode = value;
            }
        }

        /// <summary>
        /// 按钮背景色渐变颜色
        /// </summary>
        [Description("Specifies the background color used in a linear gradient pathern.")]
        public Color BackColorGradient
        {
            get
            {
                return this.m_style.BackColorGradient;
            }
            set
            {
                this.m_style.BackColorGradient = value;
            }
        }

        /// <summary>
        /// 背景渐变颜色透明度大小
        /// </summary>
        [Description("Specifies the level of alpha (transparency) to use in the background of the second color in a linear gradient pattern.")]
        internal AlphaMode BackColorGradientAlphaMode
        {
            get
            {
                return this.m_style.BackColorGradientAlphaMode;
            }
            set
            {
                this.m_style.BackColorGradientAlphaMode = value;
            }
        }

        /// <summary>
        /// 背景渐变颜色方向
        /// </summary>
        [Description("Specifies if a linear gradient will be applied and its direction.")]
        public BackgroundGradientMode BackgroundGradientMode
        {
            get
            {
                // The cast keeps the underlying number, so each member of this enum must carry the
                // same number as the Janus member it stands for; a number with no match passes
                // through unnamed.
                return (BackgroundGradientMode)this.m_style.BackgroundGradientMode;
            }
            set
            {
                // Same by-number mapping in the other direction.
                this.m_style.BackgroundGradientMode = (Janus.Windows.ButtonBar.BackgroundGradientMode)value;
            }
        }

        /// <summary>
        /// 背景颜色和渐变背景颜色的百分比
        /// </summary>
        [DefaultValue(-1f)]
        [Description("Indicates the percentage of the BlendColor to blend with the BackColor.")]
        public float Blend
        {
            get
            {
                return this.m_style.Blend;
            }
            set
            {
                // Passed to Janus unchanged; -1 is the declared default, like BlendGradient below.
                this.m_style.Blend = value;
            }
        }

        /// <summary>
        /// 背景色渐变时两种颜色的比值
        /// </summary>
        [Description("Indicates the percentage of the BlendColor to blend with the BackColorGradient.")]
        [DefaultValue(-1f)]
        public float BlendGradient
        {
            get
            {
                return this.m_style.BlendGradient;
            }
            set
            {
                this.m_style.BlendGradient = value;
            }
        }

        /// <summary>
        /// 所属的按钮栏
        /// </summary>
        [Browsable(false)]
        public UIButtonBar ButtonBar
        {
            get
            {
                UIButtonBar uiButtonBar = null;
                // Null when the style belongs to no Janus bar.
                if (this.m_style.ButtonBar != null)
                {
                    // The Janus bar's Tag must hold its UIButtonBar wrapper; any other Tag value
                    // gives null.
                    uiButtonBar = this.m_style.ButtonBar.Tag as UIButtonBar;
                }

                return uiButtonBar;
            }
        }

        /// <summary>
        /// 按钮栏格式样式的字体类
        /// </summary>
        [Description("The Font object used by this ButtonBarFormatStyle.")]
        [DefaultValue("")]
        public System.Drawing.Font Font
        {
            get
            {
                return this.m_style.Font;
            }
            set
            {
                this.m_style.Font = value;
            }
        }

        /// <summary>
        /// 字体是否为粗体
        /// </summary>
        [Description("Indicates whether the Font object of this ButtonBarFormatStyle is bold.")]
        public TriState FontBold
        {
            get
            {
                // TriState values use the same by-number cast as BackgroundGradientMode, here and
                // for the italic, strikeout and underline flags below.
                return (TriState)this.m_style.FontBold;
            }
            set
            {
                this.m_style.FontBold = (Janus.Windows.ButtonBar.TriState)value;
            }
        }

        /// <summary>
        /// 字体是否为斜体
        /// </summary>
        [Description("Indicates whether the Font object of this ButtonBarFormatStyle is italic.")]
        public TriState FontItalic
        {
            get
            {
                return (TriState)this.m_style.FontItalic;
            }
            set
            {
                this.m_style.FontItalic = (Janus.Windows.ButtonBar.TriState)value;
            }
        }

        /// <summary>
        /// 字体名称
        /// </summary>
        [Description("The face name of the font used by the ButtonBarFormatSrtyle class.")]
        [DefaultValue("")]
        public string FontName
        {
            get
            {
                return this.m_style.FontName;
            }
            set
            {
                this.m_style.FontName = value;
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        [Description("The size of the Font object used by this ButtonBarFormatStyle object.")]
        [DefaultValue(0f)]
        public float FontSize
        {
            get
            {
                return this.m_style.FontSize;
            }
            set
            {
                this.m_style.FontSize = value;
            }
        }

        /// <summary>
        /// 字体是否删除线
        /// </summary>
        [Description("Indicates whether the Font object of this ButtonBarFormatStyle specifies a horizontal line through the font.")]
        public TriState FontStrikeout
        {
            get
            {
                return (TriState)this.m_style.FontStrikeout;
            }
            set
            {
                this.m_style.FontStrikeout = (Janus.Windows.ButtonBar.TriState)value;
            }
        }

        /// <summary>
        /// 字体是否下划线
        /// </summary>
        [Description("Indicates whether the Font object of this ButtonBarFormatStyle is underlined.")]
        public TriState FontUnderline
        {
            get
            {
                return (TriState)this.m_style.FontUnderline;
            }
            set
            {
                this.m_style.FontUnderline = (Janus.Windows.ButtonBar.TriState)value;
            }
        }

        /// <summary>
        /// 前景颜色
        /// </summary>
        [Description("The foreground color for this ButtonBarFormatStyle.")]
        public Color ForeColor
        {
            get
            {
                return this.m_style.ForeColor;
            }
            set
            {
                this.m_style.ForeColor = value;
            }
        }

        /// <summary>
        /// 前景色透明度
        /// </summary>
        [Description("Specifies the level of alpha (transparency) to use in the foreground.")]
        internal AlphaMode ForeColorAlphaMode
        {
            get
            {
                return this.m_style.ForeColorAlphaMode;
            }
            set
            {
                this.m_style.ForeColorAlphaMode = value;
            }
        }

        /// <summary>
        /// reset style
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Reset()
        {
            // Resets the whole Janus style; the Reset methods after it reset one setting each.
            // EditorBrowsable(Never) hides these members from IntelliSense.
            this.m_style.Reset();
        }

        /// <summary>
        /// reset background color
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBackColor()
        {
            this.m_style.ResetBackColor();
        }

        /// <summary>
        /// reset background color gradient
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBackColorGradient()
        {
            this.m_style.ResetBackColorGradient();
        }

        /// <summary>
        /// reset background gragient mode
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBackgroundGradientMode()
        {
            this.m_style.ResetBackgroundGradientMode();

        }

        /// <summary>
        /// reset fore colors
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetForeColor()
        {
            this.m_style.ResetForeColor();
        }

        /// <summary>
        /// 是否序列化
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerialize()
        {
            // Returns the Janus answer; this wrapper keeps no state of its own to check.
            return this.m_style.ShouldSerialize();
        }

        /// <summary>
        /// 背景色是否序列化
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerializeBackColor()
        {
            return this.m_style.ShouldSerializeBackColor();
        }

        /// <summary>
        /// 背景颜色渐变是否序列化
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerializeBackColorGradient()
        {
            return this.m_style.ShouldSerializeBackColorGradient();
        }

        /// <summary>
        /// 背景颜色渐变方向是否序列化
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerializeBackgroundGradientMode()
        {
            return this.m_style.ShouldSerializeBackgroundGradientMode();
        }

        /// <summary>
        /// 前景是否序列化
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerializeForeColor()
        {
            return this.m_style.ShouldSerializeForeColor();
        }
    }
}
