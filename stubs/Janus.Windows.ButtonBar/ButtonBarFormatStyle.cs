// Stand-in for Janus.Windows.ButtonBar.ButtonBarFormatStyle: the colours and font that a button bar item draws with.
using System.Drawing;

namespace Janus.Windows.ButtonBar
{

    public class ButtonBarFormatStyle
    {
        public ButtonBarFormatStyle()
        {
        }

        public ButtonBarFormatStyle(ButtonBarFormatStyle baseStyle)
        {
            ButtonBar = baseStyle.ButtonBar;
        }

        public ButtonBar ButtonBar { get; internal set; }

        public int Alpha { get; set; }

        public Color BackColor { get; set; }

        public AlphaMode BackColorAlphaMode { get; set; }

        public Color BackColorGradient { get; set; }

        public AlphaMode BackColorGradientAlphaMode { get; set; }

        public float Blend { get; set; }

        public float BlendGradient { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public AlphaMode ForeColorAlphaMode { get; set; }

        public void Reset()
        {
            ResetBackColor();
            ResetBackColorGradient();
            ResetForeColor();
            Font = null;
            Alpha = 0;
            Blend = 0;
            BlendGradient = 0;
        }

        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        public void ResetBackColorGradient()
        {
            BackColorGradient = Color.Empty;
        }

        public void ResetForeColor()
        {
            ForeColor = Color.Empty;
        }

        public bool ShouldSerialize()
        {
            return ShouldSerializeBackColor() || ShouldSerializeBackColorGradient() || ShouldSerializeForeColor() || Font != null;
        }

        public bool ShouldSerializeBackColor()
        {
            return !BackColor.IsEmpty;
        }

        public bool ShouldSerializeBackColorGradient()
        {
            return !BackColorGradient.IsEmpty;
        }

        public bool ShouldSerializeForeColor()
        {
            return !ForeColor.IsEmpty;
        }

        /// <summary>
        /// Whether the font is bold; Empty leaves the font as it is.
        /// </summary>
        public TriState FontBold { get; set; }

        public TriState FontItalic { get; set; }

        public TriState FontStrikeout { get; set; }

        public TriState FontUnderline { get; set; }

        public BackgroundGradientMode BackgroundGradientMode { get; set; }

        public string FontName { get; set; }

        public float FontSize { get; set; }

        public void ResetBackgroundGradientMode()
        {
            BackgroundGradientMode = default(BackgroundGradientMode);
        }

        public bool ShouldSerializeBackgroundGradientMode()
        {
            return BackgroundGradientMode != default(BackgroundGradientMode);
        }
    }
}
